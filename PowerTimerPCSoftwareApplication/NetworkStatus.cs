using System;
using System.Net.NetworkInformation;

namespace PowerTimerPCSoftwareApplication
{
    public delegate void NetworkStatusChangedHandler(object sender, EventArgs e);

    /*------------------------------------------------------*/
    /* Summary   :  Main       : NetworkStatus Class         */
    /*------------------------------------------------------*/
    public static class NetworkStatus
    {
        /// <summary>
        /// Last state reported to subscribers. Each network event compares against it, so
        /// AvailabilityChanged fires only when the up/down state actually flips.
        /// </summary>
        private static bool bIsAvailable;

        /// <summary>
        /// Raised when IsAvailable changes.
        /// </summary>
        public static event NetworkStatusChangedHandler AvailabilityChanged;

        static NetworkStatus()
        {
            // Seeded before subscribing, so the first network event is compared with the real
            // state rather than the default false.
            bIsAvailable = IsAvailable;
            // Address and availability changes both re-check the state. Several notifications for
            // one change raise AvailabilityChanged at most once, because of the comparison.
            NetworkChange.NetworkAddressChanged += new NetworkAddressChangedEventHandler(DoNetworkChanged);
            NetworkChange.NetworkAvailabilityChanged += new NetworkAvailabilityChangedEventHandler(DoNetworkChanged);
        }

        /// <summary>
        /// True when a network interface other than the loopback is up.
        /// </summary>
        public static bool IsAvailable
        {
            get
            {
                foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Loopback is skipped, so a machine with only loopback up reports false.
                    if (networkInterface.OperationalStatus == OperationalStatus.Up && networkInterface.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        private static void DoNetworkChanged(object sender, EventArgs e)
        {
            bool bIsAvailableNow = IsAvailable;

            if (bIsAvailableNow != bIsAvailable)
            {
                bIsAvailable = bIsAvailableNow;
                if (AvailabilityChanged != null)
                {
                    // The class is static, so there is no instance to pass as sender.
                    AvailabilityChanged(null, EventArgs.Empty);
                }
            }
        }
    }
}
