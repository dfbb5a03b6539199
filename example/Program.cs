// Plays the phone's part: starts the app, shows its page and taps the app bar button whose text is typed.
using System;
using System.Linq;
using System.Windows.Controls;
using Microsoft.Phone.Controls;

var app = new 本机信息.App();
app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
Show(app.RootVisual);
var buttons = ((PhoneApplicationPage)app.RootFrame.Content).ApplicationBar.Buttons;
foreach (var button in buttons)
    Console.WriteLine("[" + button.Text + "]");
string line;
while ((line = Console.ReadLine()) != null)
    buttons.FirstOrDefault(button => button.Text == line.Trim())?.Tap();

static void Show(object element)
{
    if (element is TextBlock textBlock)
        Console.WriteLine(textBlock.Text);
    else if (element is Panel panel)
        panel.Children.ForEach(Show);
    else if (element is ContentControl control)
        Show(control.Content);
}
