using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Calculator
{
    /** 
     <summary>
     
     ClassFormColors
    
     - Colours of forms, panels, edit boxes, buttons and texts
     - Named button colours
     - Custom colours of the colour dialog
     
    </summary>
    */
    public class ClassFormColors
    {
        /// <summary>
        /// The numeric order is the index into the colour arrays, so a new type needs an entry in
        /// COLORS_LIGHT and COLORS_DARK. The names also form the saved keys ("Color" + name), so
        /// renaming one orphans its stored value.
        /// </summary>
        public enum ColorType { EditFont, Edit, ButtonFont, Button, ControlFont, Form, Panel }

        public enum ButtonMode { SystemStyle, NoStyleBackgroundColor }

        /// <summary>
        /// Defaults in the order of ColorType; the light ones match the designer's colours.
        /// </summary>
        private static Color[] COLORS_LIGHT = { Color.Black, Color.White, Color.Black, SystemColors.Control, Color.Black, SystemColors.Control, SystemColors.Control };
        private static Color[] COLORS_DARK  = { Color.White, Color.FromArgb(30, 30, 30), Color.White, Color.FromArgb(70, 70, 70), Color.White, Color.FromArgb(45, 45, 48), Color.FromArgb(45, 45, 48) };

        /// <summary>
        /// Cloned so that SetColor never writes into the static defaults.
        /// </summary>
        private Color[] m_atColors = (Color[])COLORS_LIGHT.Clone();
        /// <summary>
        /// Kept as a reference to a static array. It is only ever read, and ResetColors clones it.
        /// </summary>
        private Color[] m_atDefaultColors = COLORS_LIGHT;
        private Dictionary<string, Color> m_tCustomColors = new Dictionary<string, Color>();
        /// <summary>
        /// Empty until InitColorDialogCustomColors runs. LoadFromClassInit fills only the present
        /// length, so init must come first, and the default instance needs at least as many
        /// entries.
        /// </summary>
        private int[] m_iaDialogColors = new int[0];
        private List<Control> m_ltExcluded = new List<Control>();
        private List<Control> m_ltExcludedWithSubcontrols = new List<Control>();

        /** 
         <summary>
         Get colour
         </summary>
         */
        public Color GetColor(ColorType eType)
        {
            return m_atColors[(int)eType];
        }

        /** 
         <summary>
         Set colour
         </summary>
         */
        public void SetColor(ColorType eType, Color tColor)
        {
            m_atColors[(int)eType] = tColor;
        }

        /** 
         <summary>
         Get named colour, empty if the name is not set
         </summary>
         */
        public Color GetCustomColor(string sName)
        {
            Color tColor;
            if (m_tCustomColors.TryGetValue(sName, out tColor))
                return tColor;
            return Color.Empty;
        }

        /** 
         <summary>
         Set named colour
         </summary>
         */
        public void SetCustomColor(string sName, Color tColor)
        {
            m_tCustomColors[sName] = tColor;
        }

        /** 
         <summary>
         Choose the light defaults for ResetColors
         </summary>
         */
        public void ResetDefaultColors()
        {
            m_atDefaultColors = COLORS_LIGHT;
        }

        /** 
         <summary>
         Choose the dark defaults for ResetColors
         </summary>
         */
        public void ResetDefaultColorsDark()
        {
            m_atDefaultColors = COLORS_DARK;
        }

        /** 
         <summary>
         Set the seven colours to the defaults chosen last
         </summary>
         */
        public void ResetColors()
        {
            m_atColors = (Color[])m_atDefaultColors.Clone();
        }

        /** 
         <summary>
         Copy colours to another instance
         </summary>
         */
        public void CopyTo(ref ClassFormColors tDest)
        {
            tDest.m_atColors = (Color[])m_atColors.Clone();
            tDest.m_atDefaultColors = m_atDefaultColors;
            // Copied, so later edits on either side stay apart. The exclusion lists are not
            // copied.
            tDest.m_tCustomColors = new Dictionary<string, Color>(m_tCustomColors);
            tDest.m_iaDialogColors = (int[])m_iaDialogColors.Clone();
        }

        /** 
         <summary>
         Save colours to init
         </summary>
         */
        public void SaveToClassInit(ref ClassInit tInit)
        {
            foreach (ColorType eType in Enum.GetValues(typeof(ColorType)))
                tInit.EntryAddInt("Color" + eType, GetColor(eType).ToArgb());

            foreach (KeyValuePair<string, Color> tColor in m_tCustomColors)
                tInit.EntryAddInt("ColorCustom" + tColor.Key, tColor.Value.ToArgb());

            for (int iPos = 0; iPos < m_iaDialogColors.Length; iPos++)
                tInit.EntryAddInt("ColorDialog" + iPos, m_iaDialogColors[iPos]);
        }

        /** 
         <summary>
         Load colours from init; a missing key takes the default's value
         </summary>
         */
        public void LoadFromClassInit(ClassInit tInit, ClassFormColors tDefault)
        {
            foreach (ColorType eType in Enum.GetValues(typeof(ColorType)))
                SetColor(eType, Color.FromArgb(tInit.EntryGetInt("Color" + eType, tDefault.GetColor(eType).ToArgb())));

            // Only names the default holds are read. Other ColorCustom keys in the file are
            // ignored.
            foreach (KeyValuePair<string, Color> tColor in tDefault.m_tCustomColors)
                SetCustomColor(tColor.Key, Color.FromArgb(tInit.EntryGetInt("ColorCustom" + tColor.Key, tColor.Value.ToArgb())));

            for (int iPos = 0; iPos < m_iaDialogColors.Length; iPos++)
                m_iaDialogColors[iPos] = tInit.EntryGetInt("ColorDialog" + iPos, tDefault.m_iaDialogColors[iPos]);
        }

        /** 
         <summary>
         Init the custom colours of the colour dialog (white)
         </summary>
         */
        public void InitColorDialogCustomColors(int iCount)
        {
            m_iaDialogColors = new int[iCount];
            for (int iPos = 0; iPos < iCount; iPos++)
                m_iaDialogColors[iPos] = 0xFFFFFF;
        }

        /** 
         <summary>
         Hand the custom colours to the colour dialog
         </summary>
         */
        public void SetColorDialogCustomColors(ColorDialog tDialog, int iCount)
        {
            int[] iaColors = new int[iCount];
            // A shorter stored array leaves the rest 0 (black); a longer one is cut to iCount.
            Array.Copy(m_iaDialogColors, iaColors, Math.Min(iCount, m_iaDialogColors.Length));
            tDialog.CustomColors = iaColors;
        }

        /** 
         <summary>
         Take the custom colours from the colour dialog
         </summary>
         */
        public void GetColorDialogCustomColors(ColorDialog tDialog, int iCount)
        {
            m_iaDialogColors = new int[iCount];
            Array.Copy(tDialog.CustomColors, m_iaDialogColors, Math.Min(iCount, tDialog.CustomColors.Length));
        }

        /** 
         <summary>
         Colour a button in the system's or the given style
         </summary>
         */
        public void SetButtonColors(Button tButton, Color tFontColor, Color tBackColor, ButtonMode eMode)
        {
            if (eMode == ButtonMode.SystemStyle)
            {
                tButton.ForeColor = SystemColors.ControlText;
                tButton.BackColor = SystemColors.Control;
                // False is needed for BackColor to show. True lets the visual style draw the face.
                tButton.UseVisualStyleBackColor = true;
            }
            else
            {
                tButton.ForeColor = tFontColor;
                tButton.BackColor = tBackColor;
                tButton.UseVisualStyleBackColor = false;
            }
        }

        /** 
         <summary>
         Exclude a control from AssignColorsToForm; its subcontrols are still coloured
         </summary>
         */
        public void AddExcludedControl(Control tControl)
        {
            if (!m_ltExcluded.Contains(tControl))
                m_ltExcluded.Add(tControl);
        }

        /** 
         <summary>
         Exclude a control and all its subcontrols from AssignColorsToForm
         </summary>
         */
        public void AddExcludedControlWithSubcontrols(Control tControl)
        {
            if (!m_ltExcludedWithSubcontrols.Contains(tControl))
                m_ltExcludedWithSubcontrols.Add(tControl);
        }

        /** 
         <summary>
         Colour a form and its controls by kind
         </summary>
         */
        public void AssignColorsToForm(Control tControl)
        {
            // The whole subtree is skipped.
            if (m_ltExcludedWithSubcontrols.Contains(tControl))
                return;

            // The control itself keeps its colours, but the recursion below still reaches its
            // children.
            if (!m_ltExcluded.Contains(tControl))
            {
                if (tControl is TextBoxBase || tControl is ComboBox || tControl is ListView)
                {
                    tControl.BackColor = GetColor(ColorType.Edit);
                    tControl.ForeColor = GetColor(ColorType.EditFont);
                }
                else if (tControl is Button)
                    SetButtonColors((Button)tControl, GetColor(ColorType.ButtonFont), GetColor(ColorType.Button), ButtonMode.NoStyleBackgroundColor);
                else
                {
                    tControl.ForeColor = GetColor(ColorType.ControlFont);
                    // Other controls get only the font colour. Only forms, panels and tool strips
                    // get a back colour.
                    if (tControl is Form)
                        tControl.BackColor = GetColor(ColorType.Form);
                    else if (tControl is Panel || tControl is ToolStrip)
                        tControl.BackColor = GetColor(ColorType.Panel);
                }
            }

            foreach (Control tSubControl in tControl.Controls)
                AssignColorsToForm(tSubControl);
        }
    }
}
