// A plain stand-in of the phone's Microsoft.Phone: the frame and page, the application service,
// the app bar, and the device, which starts as this machine and which a test may set.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationFrame : ContentControl
    {
        public event EventHandler<NavigationEventArgs> Navigated;
        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        /// <summary>
        /// Unlike the phone's asynchronous navigation, this builds the page, sets Content and
        /// raises Navigated and Loaded before returning.
        /// </summary>
        public bool Navigate(Uri source)
        {
            FrameworkElement page;
            try
            {
                var assembly = Application.Current.GetType().Assembly;
                page = (FrameworkElement)Activator.CreateInstance(Application.ClassOf(Application.ReadXaml(assembly, source.OriginalString), assembly));
            }
            catch (Exception e)
            {
                NavigationFailed?.Invoke(this, new NavigationFailedEventArgs { Exception = e });
                return false;
            }
            Content = page;
            Navigated?.Invoke(this, new NavigationEventArgs());
            page.OnLoaded();
            return true;
        }
    }

    public class PhoneApplicationPage : ContentControl
    {
        public Shell.ApplicationBar ApplicationBar { get; set; }
    }
}

namespace Microsoft.Phone.Shell
{
    public class PhoneApplicationService
    {
        /// <summary>
        /// Nothing in this stub raises these events, while the phone raises them over the app's
        /// lifetime.
        /// </summary>
        public event EventHandler<LaunchingEventArgs> Launching;
        public event EventHandler<ClosingEventArgs> Closing;
        public event EventHandler<ActivatedEventArgs> Activated;
        public event EventHandler<DeactivatedEventArgs> Deactivated;
    }

    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    [DefaultProperty("Buttons")]
    public class ApplicationBar
    {
        public List<ApplicationBarIconButton> Buttons { get; } = new List<ApplicationBarIconButton>();
    }

    public class ApplicationBarIconButton
    {
        public string Text { get; set; }
        public Uri IconUri { get; set; }
        public event EventHandler Click;

        // The stand-in phone's tap on this button.
        public void Tap()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace Microsoft.Phone.Info
{
    public enum PowerSource
    {
        Battery,
        External
    }

    public static class DeviceStatus
    {
        const string vendorFile = "/sys/class/dmi/id/sys_vendor";

        /// <summary>
        /// These are read-only on the phone. Here they are settable and start from the host
        /// machine's values.
        /// </summary>
        public static string DeviceManufacturer { get; set; } = File.Exists(vendorFile) ? File.ReadAllText(vendorFile).Trim() : "";
        public static string DeviceName { get; set; } = Environment.MachineName;
        public static long DeviceTotalMemory { get; set; } = GC.GetGCMemoryInfo().TotalAvailableMemoryBytes;
        public static PowerSource PowerSource { get; set; } = PowerSource.External;
    }
}
