/*
 * Defines a two-member enum for choosing a language.
 */
using System.Data.SqlClient;
using Inventor;
using ITLib;

#pragma warning disable 1591

namespace ITiPropertyBrowser
{
    public enum language
    {
        /// <summary>
        /// First member, so it is the default value, zero.
        /// </summary>
        DEU,
        ENG
    }
}
