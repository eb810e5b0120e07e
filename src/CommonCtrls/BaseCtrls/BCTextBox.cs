/*
 * Extends TextEdit with required-input flags, a PasswordChar passthrough and an ID-card mode. In
 * ID-card mode, input is uppercased and capped at 18 characters, and ValidateText rejects text
 * that fails IsIDCardNo.
 */
using System;
using DevExpress.XtraEditors;

namespace CommonCtrls.BaseCtrls
{
    /// <summary>文本框：必填标记（IsMustInput/MustInputMsg，由 frmBase.CheckInputMsg 检查）、身份证号校验、密码字符</summary>
    public class BCTextBox : TextEdit
    {
        bool isIDCard;

        public bool IsMustInput { get; set; }
        public string MustInputMsg { get; set; } = "";

        public char PasswordChar
        {
            get { return Properties.PasswordChar; }
            set { Properties.PasswordChar = value; }
        }

        /// <summary>输入身份证号：限 18 位、字母大写，离开时校验号码（15 位或 18 位含校验码）</summary>
        public bool IsIDCard
        {
            get { return isIDCard; }
            set
            {
                isIDCard = value;
                // Uppercasing turns a typed lowercase check character x into X.
                TextBox.CharacterCasing = value ? System.Windows.Forms.CharacterCasing.Upper : System.Windows.Forms.CharacterCasing.Normal;
                if (value) Properties.MaxLength = 18;
            }
        }

        protected override string ValidateText()
        {
            string t = Text.Trim();
            // Empty text passes, so a blank box is left to the required-input check.
            if (isIDCard && t != "" && !IsIDCardNo(t)) return "身份证号码不正确";
            return base.ValidateText();
        }

        /// <summary>15 位全数字，或 18 位（前 17 位数字，末位为按 GB 11643 计算的校验码）</summary>
        public static bool IsIDCardNo(string no)
        {
            // A 15-character number needs only to be all digits. It has no check character.
            if (no.Length == 15) return IsDigits(no);
            if (no.Length != 18 || !IsDigits(no.Substring(0, 17))) return false;
            int[] weights = { 7, 9, 10, 5, 8, 4, 2, 1, 6, 3, 7, 9, 10, 5, 8, 4, 2 };
            int sum = 0;
            // Each of the first 17 digits is multiplied by the weight at the same position, and
            // the products are summed.
            for (int i = 0; i < 17; i++) sum += (no[i] - '0') * weights[i];
            // The sum modulo 11 picks the expected check character from the string. For example, a
            // remainder of 2 picks 'X'. The last character is compared case-insensitively.
            return "10X98765432"[sum % 11] == char.ToUpperInvariant(no[17]);
        }

        static bool IsDigits(string s)
        {
            foreach (char c in s) if (c < '0' || c > '9') return false;
            // An empty string is not treated as digits.
            return s.Length > 0;
        }
    }
}
