/*
 * Fills the page's text blocks with device details once, in the constructor: manufacturer, OS
 * version, device name, total memory and power source. The values are not refreshed afterwards. An
 * about handler shows a pop-up message.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Info;
using Coding4Fun.Phone.Controls;

namespace 本机信息
{
    public partial class MainPage : PhoneApplicationPage
    {
        public MainPage()
        {
            // This must run before the assignments below, because it creates the named text blocks
            // they write to.
            InitializeComponent();

            textDeviceManufacturer2.Text = DeviceStatus.DeviceManufacturer;
            textDeviceFirmwareVersion2.Text = Environment.OSVersion.ToString();
            textDeviceName2.Text = DeviceStatus.DeviceName;
            // Integer division truncates bytes to whole megabytes, e.g. 536870912 / 1024 / 1024
            // gives "512 M", and anything under 1048576 bytes shows "0 M".
            textDeviceTotalMemory2.Text = (DeviceStatus.DeviceTotalMemory / 1024 / 1024).ToString() + " M";
            // Only External counts as plugged in; every other power source value shows the
            // unplugged text.
            if (DeviceStatus.PowerSource == Microsoft.Phone.Info.PowerSource.External)
            {
                textPowerSource2.Text = "已插入电源";
            }
            else
            {
                textPowerSource2.Text = "未插入电源";
            }
        }
        private void OnPhoneApplicationPageLoaded(object sender, RoutedEventArgs e)
        {

        }
        
        private void OnaboutButtonClick(object sender, EventArgs e)
        {
            MessagePrompt prompt = new MessagePrompt
            {
                Title = "关于",
                Message="够用就好 ^_^"
            };
            prompt.Show();
        }
    }
}
