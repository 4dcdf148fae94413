/*
 * A drop-down-only list of the machine's IPv4 addresses, filled once at construction from
 * NetworkSelector without the automatic entry, with the first entry preselected; callers read the
 * chosen NetworkInterface or test an address against it.
 */
using System;
using System.Windows.Forms;

namespace Network.Control
{
    public class NetworkComboBox : ComboBox
    {
        public NetworkComboBox()
            : base()
        {
            this.DropDownStyle = ComboBoxStyle.DropDownList;
            CheckNetworks();
        }

        private void CheckNetworks()
        {
            this.Items.Clear(); 
            foreach (NetworkInterface N in NetworkSelector.getInterfaces(false))
            {
                if(N.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)this.Items.Add(N);
            }
            // When no IPv4 address is found, the list stays empty and SelectedInterface is null.
            if (this.Items.Count > 0) this.SelectedIndex = 0;
        }

        public NetworkInterface SelectedInterface
        {
            get
            {
                if (this.SelectedItem == null) return null;
                return this.SelectedItem as NetworkInterface;
            }
        }

        public bool isIPSelected(System.Net.IPAddress Address)
        {
            if (SelectedItem == null) return false;
            // Equals compares address values, so any IPAddress with the same bytes matches.
            return SelectedInterface.Address.Equals(Address);
        }
    }
}
