namespace eTax3.Controls
{
    using System;
    using System.Drawing.Printing;

    /// <summary>
    /// Event data for a page setup that was applied; carries the page settings chosen.
    /// </summary>
    public class AfterPageSettingEventArgs : EventArgs
    {
        private PageSettings pageSettings;

        public AfterPageSettingEventArgs(PageSettings pageSettings)
        {
            this.pageSettings = pageSettings;
        }

        public PageSettings PageSettings
        {
            get
            {
                return this.pageSettings;
            }
        }
    }
}
