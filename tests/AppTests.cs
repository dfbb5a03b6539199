/*
 * Runs the app on the phone and Silverlight stubs and checks its start, the values its main page
 * shows and its About button. Start builds an App, expects no root visual before the first
 * navigation, then navigates to MainPage, and each test reads the page from RootFrame.Content.
 * DeviceStatus is static, so a test sets each value it checks before Start builds the page.
 */
using System;
using System.IO;
using System.Windows.Controls;
using Microsoft.Phone.Info;
using Microsoft.Phone.Shell;
using Xunit;
using 本机信息;

public class AppTests
{
    static App Start()
    {
        var app = new App();
        Assert.Null(app.RootVisual);
        Assert.True(app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative)));
        return app;
    }

    [Fact]
    public void StartShowsMainPageInRootFrame()
    {
        var app = Start();
        Assert.Same(app.RootFrame, app.RootVisual);
        Assert.IsType<MainPage>(app.RootFrame.Content);
        Assert.IsType<PhoneApplicationService>(Assert.Single(app.ApplicationLifetimeObjects));
    }

    [Theory]
    [InlineData(PowerSource.External, "已插入电源")]
    [InlineData(PowerSource.Battery, "未插入电源")]
    public void PageShowsDeviceValues(PowerSource power, string powerText)
    {
        DeviceStatus.DeviceManufacturer = "Maker";
        DeviceStatus.DeviceName = "Phone";
        // 536870912 bytes is 512 × 1024 × 1024, so the page is expected to show it as "512 M".
        DeviceStatus.DeviceTotalMemory = 536870912;
        DeviceStatus.PowerSource = power;
        var page = (MainPage)Start().RootFrame.Content;
        string Text(string name) => ((TextBlock)page.FindName(name)).Text;
        Assert.Equal(new[] { "制造商", "Maker", "设备名称", "Phone", "系统版本", Environment.OSVersion.ToString(), "内存总量", "512 M", "电源状态", powerText },
            new[] { Text("textDeviceManufacturer1"), Text("textDeviceManufacturer2"), Text("textDeviceName1"), Text("textDeviceName2"),
                Text("textDeviceFirmwareVersion1"), Text("textDeviceFirmwareVersion2"), Text("textDeviceTotalMemory1"), Text("textDeviceTotalMemory2"),
                Text("textPowerSource1"), Text("textPowerSource2") });
    }

    [Fact]
    public void AboutButtonShowsPrompt()
    {
        var page = (MainPage)Start().RootFrame.Content;
        var button = Assert.Single(page.ApplicationBar.Buttons);
        Assert.Equal("关于", button.Text);
        var screen = new StringWriter();
        var console = Console.Out;
        // The prompt writes to the console. The old writer is restored in finally, so a failing
        // tap does not capture later tests' output.
        Console.SetOut(screen);
        try
        {
            button.Tap();
        }
        finally
        {
            Console.SetOut(console);
        }
        // The prompt writes Title and then Message, each with WriteLine, so "\n" here assumes a
        // platform whose newline is "\n".
        Assert.Equal("关于\n够用就好 ^_^\n", screen.ToString());
    }
}
