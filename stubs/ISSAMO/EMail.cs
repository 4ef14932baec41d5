// Stand-in for the maker's ISSAMO.Core.Mail.EMail: a check of an e-mail address's form.
using System.Text.RegularExpressions;

namespace ISSAMO.Core.Mail
{
    public static class EMail
    {
        private static readonly Regex Form = new Regex(
            @"^[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+(\.[A-Za-z0-9!#$%&'*+/=?^_`{|}~-]+)*@([A-Za-z0-9]([A-Za-z0-9-]*[A-Za-z0-9])?\.)+[A-Za-z]{2,}$");

        public static bool IsEmailValid(string address) => address != null && address.Length <= 254 && Form.IsMatch(address.Trim());
    }
}
