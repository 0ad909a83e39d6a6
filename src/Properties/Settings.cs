/*
 * Stores per-user settings through ApplicationSettingsBase. Each property reads and writes a value
 * by name, with its default taken from the DefaultSettingValue attribute: two strings for the last
 * user and grid, a float and two flags, and colours given by known colour names. Default returns
 * one synchronized instance, and before each save every value is assigned to itself.
 */
using System.ComponentModel;
using System.Configuration;

namespace Sudoku.Properties
{
    /// <summary>
    /// User settings: the last user and grid, the font and the colours of the board and the pad.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Created once when the class is first used; Synchronized returns a wrapper whose members
        /// lock around each access.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// Mono writes a setting that still holds its default as an empty value, which reads back
        /// as an empty colour; setting each value to itself makes it write the real one.
        /// </summary>
        protected override void OnSettingsSaving(object sender, CancelEventArgs e)
        {
            // Goes over every loaded property value, so any default that has never been changed is
            // written out as well.
            foreach (SettingsPropertyValue v in PropertyValues)
                v.PropertyValue = v.PropertyValue;
            // Called after the loop, so SettingsSaving handlers and any cancel come once the
            // values are reassigned.
            base.OnSettingsSaving(sender, e);
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LastUser
        {
            // The indexer key is the same name as the property; renaming one means renaming the
            // other, or stored values are lost.
            get { return ((string)(this["LastUser"])); }
            set { this["LastUser"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string LastMapText
        {
            // OpenForm looks first for a map with exactly this text, then for one with the same
            // givens; if neither is found it selects the first folder.
            get { return ((string)(this["LastMapText"])); }
            set { this["LastMapText"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public float FontHeightAdd
        {
            // Unboxed as float, so the stored value must be a float; the default string "0" is
            // converted to that type when the setting is loaded.
            get { return ((float)(this["FontHeightAdd"])); }
            set { this["FontHeightAdd"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool BoldFont
        {
            // Bool settings use the strings "False" and "True" as defaults; the settings system
            // converts them when loading.
            get { return ((bool)(this["BoldFont"])); }
            set { this["BoldFont"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("False")]
        public bool TmpNumberInLine
        {
            get { return ((bool)(this["TmpNumberInLine"])); }
            set { this["TmpNumberInLine"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("White")]
        public System.Drawing.Color ColorField_1
        {
            // Colour defaults are colour names such as "White", which the settings system converts
            // to Color when loading.
            get { return ((System.Drawing.Color)(this["ColorField_1"])); }
            set { this["ColorField_1"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Lavender")]
        public System.Drawing.Color ColorField_2
        {
            get { return ((System.Drawing.Color)(this["ColorField_2"])); }
            set { this["ColorField_2"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("WhiteSmoke")]
        public System.Drawing.Color ColorDigitsPad
        {
            get { return ((System.Drawing.Color)(this["ColorDigitsPad"])); }
            set { this["ColorDigitsPad"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Black")]
        public System.Drawing.Color ColorFixedNumber
        {
            get { return ((System.Drawing.Color)(this["ColorFixedNumber"])); }
            set { this["ColorFixedNumber"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Blue")]
        public System.Drawing.Color ColorGameNumber
        {
            get { return ((System.Drawing.Color)(this["ColorGameNumber"])); }
            set { this["ColorGameNumber"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Gray")]
        public System.Drawing.Color ColorTmpNumber
        {
            get { return ((System.Drawing.Color)(this["ColorTmpNumber"])); }
            set { this["ColorTmpNumber"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Green")]
        public System.Drawing.Color ColorAutoNumber
        {
            get { return ((System.Drawing.Color)(this["ColorAutoNumber"])); }
            set { this["ColorAutoNumber"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("LightGray")]
        public System.Drawing.Color ColorUsedNumber
        {
            get { return ((System.Drawing.Color)(this["ColorUsedNumber"])); }
            set { this["ColorUsedNumber"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("PaleGreen")]
        public System.Drawing.Color ColorPossibleCells
        {
            // HintTests compares painted pixels with this colour to tell which cells are shown as
            // possible.
            get { return ((System.Drawing.Color)(this["ColorPossibleCells"])); }
            set { this["ColorPossibleCells"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Silver")]
        public System.Drawing.Color ColorFrozenCells
        {
            // HintTests compares painted pixels with this colour to tell which cells are shown as
            // frozen.
            get { return ((System.Drawing.Color)(this["ColorFrozenCells"])); }
            set { this["ColorFrozenCells"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("LightCoral")]
        public System.Drawing.Color ColorErrorCell
        {
            // HintTests expects a cell flagged err to be painted in this colour.
            get { return ((System.Drawing.Color)(this["ColorErrorCell"])); }
            set { this["ColorErrorCell"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("Red")]
        public System.Drawing.Color ColorCursor
        {
            // The last of the colours; each colour setting is reassigned by OnSettingsSaving like
            // the others.
            get { return ((System.Drawing.Color)(this["ColorCursor"])); }
            set { this["ColorCursor"] = value; }
        }
    }
}
