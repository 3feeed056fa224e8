/*
 * Checks whether a string looks like an e-mail address in two passes: first the part after the
 * first '@' is rewritten by IDN mapping into its ASCII form, then the result is matched against an
 * address pattern. DomainMapper reports a failed mapping through the mInvalid field, which
 * IsValidEmail clears first and reads after the replace, so the two share per-instance state. Both
 * regex steps have a time limit, and a timeout is logged and yields false.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using Log;

namespace BLCommon
{
    /// <summary>
    /// check string properties
    /// </summary>
    public class StringValidator
    {

        public bool IsValidEmail(string strIn)
        {
            mInvalid = false;
            if (string.IsNullOrEmpty(strIn))
            {
                return false;
            }
            // Use IdnMapping class to convert Unicode domain names. 
            try
            {
                // (@)(.+)$ captures the first '@' as group 1 and everything after it as group 2,
                // which DomainMapper joins again after converting group 2.
                strIn = Regex.Replace(strIn, @"(@)(.+)$", this.DomainMapper,
                                      RegexOptions.None, TimeSpan.FromMilliseconds(200));
            }
            catch (RegexMatchTimeoutException e)
            {
                Logger?.Info(e);
                return false;
            }
            if (mInvalid) return false;

            // Return true if strIn is in valid e-mail format. 
            try
            {
                // The local part is either quoted or starts and ends with a letter or digit
                // without two dots in a row; the domain is a bracketed dotted-number literal or
                // labels whose last one is 2 to 24 characters.
                return Regex.IsMatch(strIn,
                                     @"^(?("")("".+?(?<!\\)""@)|(([0-9a-z]((\.(?!\.))|[-!#\$%&'\*\+/=\?\^`\{\}\|~\w])*)(?<=[0-9a-z])@))" +
                                     @"(?(\[)(\[(\d{1,3}\.){3}\d{1,3}\])|(([0-9a-z][-\w]*[0-9a-z]*\.)+[a-z0-9][\-a-z0-9]{0,22}[a-z0-9]))$",
                                     RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250));
            }
            catch (RegexMatchTimeoutException e)
            {
                Logger?.Info(e);
                return false;
            }
        }

        /// <summary>
        /// maps the domain name
        /// </summary>
        /// <param name="match">regluar expression match for email</param>
        /// <returns>new domain name</returns>
        private string DomainMapper(Match match)
        {
            var idn = new IdnMapping();

            string domainName = match.Groups[2].Value;
            try
            {
                domainName = idn.GetAscii(domainName);
            }
            catch (ArgumentException e)
            {
                Logger?.Info(e);
                mInvalid = true;
            }
            return match.Groups[1].Value + domainName;
        }
        private bool mInvalid;
        private ILogger Logger { get; } = LogManager.GetLogger();
    }
}
