/*
 * Carries the Enabled state that a wizard step sends for the host's Back or Next button.
 */
using System;

namespace ZENBERA.Tools.Preparation.Utility
{
    public class StateArgs : EventArgs
    {
        public delegate void EventStateHandler(object sender, StateArgs e);

        public bool Enabled { get; set; }
    }
}
