/*
 * Carries a message for the user plus an optional detail; Detail is null when the one-argument
 * constructor is used.
 */
using System;

namespace ImageFlashProject
{
    /// <summary>
    /// めっくる固有の例外。 Message は利用者向けの文、Detail は装置などが返した詳細。
    /// </summary>
    public class CImageFlashException : Exception
    {
        private string m_detail;

        public CImageFlashException(string message)
            : base(message)
        {
            m_detail = null;
        }

        public CImageFlashException(string message, string detail)
            : base(message)
        {
            m_detail = detail;
        }

        /// <summary>
        /// Read-only; it is set only by the constructors.
        /// </summary>
        public string Detail
        {
            get { return m_detail; }
        }
    }
}
