/*
 * Serializable pair of version strings with the same shape as TX_VER, but a separate type, so
 * moving values between the two means copying both fields.
 */
using System;

namespace BELMETRO.Model
{
    [Serializable]
    public class TX_ProjectVER
    {
        #region Instance Variables

        private string _dev_ver;
        private string _ver;
        #endregion

        #region Default Constructor
        /// <summary>
        /// Default Constructor
        /// </summary>
        public TX_ProjectVER()
        {
        }
        #endregion

        #region Public Properties

        public string DEV_VER
        {
            get { return _dev_ver; }
            set { _dev_ver = value; }
        }

        public string VER
        {
            get { return _ver; }
            set { _ver = value; }
        }


        #endregion
    }
}
