/*
 * Rewrites an HTML string by running it through a fixed chain of text substitutions and returns
 * the rewritten text. It is one part of the partial page class ToHtmlManage, and its only member
 * here is a private helper. Each step takes the previous step's output, so the order of the steps
 * decides the final text. Most steps are case-insensitive regular-expression replacements. A few
 * are literal string replacements, and one step builds its pattern from a configured folder value.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Text.RegularExpressions;
using System.Web.Configuration;
using XGVAP29pn35nHcHdyF2;

namespace BririRa.Admin
{
    public partial class ToHtmlManage : System.Web.UI.Page
    {
        /// <summary>
        /// Returns the input after every substitution has been applied in order. The steps share no
        /// state except the html variable, so a match made by one step can be matched or undone by
        /// a later one. A null input throws ArgumentNullException at the first Regex.Replace call,
        /// because that method rejects null input.
        /// </summary>
        private string ConvertToStaticLinks(string html)
        {
            // Each pattern and replacement comes from ALa2hyuA.fzt, and the result is used
            // directly as a regular expression and as its replacement text. Inserting, removing or
            // reordering a step can change what later steps see.
            html = Regex.Replace(html, ALa2hyuA.fzt(""), ALa2hyuA.fzt(""), RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt(""), ALa2hyuA.fzt(""), RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt("YgBhAGMAawBnAHIAbwB1AG4AZAA9ACIAaQBtAGEAZwBlAHMALwA="), ALa2hyuA.fzt("YgBhAGMAawBnAHIAbwB1AG4AZAA9ACIALgAuAC8AaQBtAGEAZwBlAHMALwA="), RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt(""), ALa2hyuA.fzt(""), RegexOptions.IgnoreCase);
            // The value of mConfigInf.strHtmlFolder is joined with a suffix and used as a pattern,
            // so any regex metacharacters in the configured value keep their regex meaning. Every
            // case-insensitive match is deleted outright, because the replacement is an empty
            // literal.
            html = Regex.Replace(html, mConfigInf.strHtmlFolder + ALa2hyuA.fzt("LwA="), "", RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt("aAByAGUAZgA9ImhlbHA="), ALa2hyuA.fzt("aAByAGUAZgA9Ii8="), RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt(""), ALa2hyuA.fzt(""), RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt(""), ALa2hyuA.fzt(""), RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt(""), ALa2hyuA.fzt(""), RegexOptions.IgnoreCase);
            // This step's replacement comes from fzt with an empty argument rather than from the
            // literal empty string used in the folder step above.
            html = Regex.Replace(html, ALa2hyuA.fzt("YwBsAGEAcwBzAD0ibXN0eXBl"), ALa2hyuA.fzt(""), RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt(""), ALa2hyuA.fzt(""), RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt(""), ALa2hyuA.fzt(""), RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt("cwByAGMAPQBpAG0AYQBnAGUAcwA="), ALa2hyuA.fzt("cwByAGMAPQAuAC4ALwBpAG0AYQBnAGUAcwA="), RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt(""), ALa2hyuA.fzt(""), RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt("cwByAGMAPQBiAG8AbwBrAHAAaQBjAA=="), ALa2hyuA.fzt("cwByAGMAPQAuAC4ALwBiAG8AbwBrAHAAaQBjAA=="), RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt(""), ALa2hyuA.fzt(""), RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt(""), ALa2hyuA.fzt(""), RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt("aAByAGUAZgA9ACIASQBuAGQAZQB4AC4AYQBzAHAAeAA="), ALa2hyuA.fzt("aAByAGUAZgA9ACIAaQBuAGQAZQB4AC4AaAB0AG0A"), RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt("aAByAGUAZgA9ACIAYwBsAGEAcwBzAC4AYQBzAHAAeAA="), ALa2hyuA.fzt("aAByAGUAZgA9ACIAYwBsAGEAcwBzAC4AaAB0AG0A"), RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt(""), ALa2hyuA.fzt(""), RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt("cwByAGMAPQAiAEcAZQB0AFYAZQByAGkAZgB5AEMAbwBkAGUALgBhAHMAcAB4AA=="), ALa2hyuA.fzt("cwByAGMAPQAiAC4ALgAvAEcAZQB0AFYAZQByAGkAZgB5AEMAbwBkAGUALgBhAHMAcAB4AA=="), RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt(""), ALa2hyuA.fzt(""), RegexOptions.IgnoreCase);
            // Unlike the surrounding Regex calls, string.Replace matches literally and is
            // case-sensitive. A difference in letter case in the HTML would leave this text
            // unchanged.
            html = html.Replace(ALa2hyuA.fzt("TABpAHMAdABEAGUAdABhAGkAbABzAC4AYQBzAHAAeAA/AFMAaABvAHcAVAB5AHAAZQA9AG4AZQB3AA=="), ALa2hyuA.fzt(""));
            html = Regex.Replace(html, ALa2hyuA.fzt("aAByAGUAZgA9ACIAYwBvAG0AbQBlAG4AZABQAHIAbwBkAHUAYwB0AC4AYQBzAHAAeAA="), ALa2hyuA.fzt("aAByAGUAZgA9ACIAYwBvAG0AbQBlAG4AZABwAHIAbwBkAHUAYwB0AC4AaAB0AG0A"), RegexOptions.IgnoreCase);
            // This literal replacement runs after the regex step just above it, so it only sees
            // text that the earlier step did not already rewrite.
            html = html.Replace(ALa2hyuA.fzt("TABpAHMAdABEAGUAdABhAGkAbABzAC4AYQBzAHAAeAA/AFMAaABvAHcAVAB5AHAAZQA9AGMAbwBtAG0AZQBuAGQA"), ALa2hyuA.fzt("YwBvAG0AbQBlAG4AZABwAHIAbwBkAHUAYwB0AC4AaAB0AG0A"));
            html = Regex.Replace(html, ALa2hyuA.fzt("aAByAGUAZgA9ACIAcwBwAGUAYwBpAGEAbABwAHIAbwBkAHUAYwB0AC4AYQBzAHAAeAA="), ALa2hyuA.fzt("aAByAGUAZgA9ACIAcwBwAGUAYwBpAGEAbABwAHIAbwBkAHUAYwB0AC4AaAB0AG0A"), RegexOptions.IgnoreCase);
            html = html.Replace(ALa2hyuA.fzt(""), ALa2hyuA.fzt("cwBwAGUAYwBpAGEAbABwAHIAbwBkAHUAYwB0AC4AaAB0AG0A"));
            html = Regex.Replace(html, ALa2hyuA.fzt("aAByAGUAZgA9ACIAaABvAHQAcAByAG8AZAB1AGMAdAAuAGEAcwBwAHgA"), ALa2hyuA.fzt("aAByAGUAZgA9ACIAaABvAHQAcAByAG8AZAB1AGMAdAAuAGgAdABtAA=="), RegexOptions.IgnoreCase);
            html = html.Replace(ALa2hyuA.fzt("TABpAHMAdABEAGUAdABhAGkAbABzAC4AYQBzAHAAeAA/AFMAaABvAHcAVAB5AHAAZQA9AGgAbwB0AA=="), ALa2hyuA.fzt(""));
            html = Regex.Replace(html, ALa2hyuA.fzt(""), ALa2hyuA.fzt(""), RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt(""), ALa2hyuA.fzt(""), RegexOptions.IgnoreCase);
            // The pattern and the replacement here are built from different fzt arguments. Each
            // case-insensitive match is swapped for the value returned by the second call.
            html = Regex.Replace(html, ALa2hyuA.fzt(""), ALa2hyuA.fzt("LgAuAC8AdQBzAGUAcgBjAGUAbgB0AGUAcgAuAGEAcwBwAHgA"), RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt("aAByAGUAZgA9ACIAcwBoAG8AcABwAGkAbgBnAC4AYQBzAHAAeAA="), ALa2hyuA.fzt("aAByAGUAZgA9ACIALgAuAC8AcwBoAG8AcABwAGkAbgBnAC4AYQBzAHAAeAA="), RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt("ZgByAGkAZQBuAGQAbABpAG4AawBzAC4AYQBzAHAAeAA="), ALa2hyuA.fzt("LgAuAC8AZgByAGkAZQBuAGQAbABpAG4AawBzAC4AYQBzAHAAeAA="), RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt(""), ALa2hyuA.fzt(""), RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt(""), ALa2hyuA.fzt(""), RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt(""), ALa2hyuA.fzt(""), RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt(""), ALa2hyuA.fzt(""), RegexOptions.IgnoreCase);
            html = Regex.Replace(html, ALa2hyuA.fzt(""), ALa2hyuA.fzt(""), RegexOptions.IgnoreCase);
            // This is the last substitution, so it runs against text that every earlier step has
            // already changed.
            html = Regex.Replace(html, ALa2hyuA.fzt("YQBjAHQAaQBvAG4APQAiAA=="), ALa2hyuA.fzt("YQBjAHQAaQBvAG4APQAiAC4ALgAvAA=="), RegexOptions.IgnoreCase);
            // The caller gets the fully rewritten string. If no pattern matches, the text comes
            // back with its content unchanged.
            return html;
        }
    }
}
