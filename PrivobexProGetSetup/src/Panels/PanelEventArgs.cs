/*
 * Event data naming the page that ForcePanelChange asks the host to show.
 */
using System;

namespace Privobex.ProGet.Setup.Panels
{
    public sealed class PanelEventArgs : EventArgs
    {
        public PanelEventArgs(SetupPanel panel)
        {
            this.Panel = panel;
        }
        public SetupPanel Panel { get; private set; }
    }
}
