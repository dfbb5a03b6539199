// A plain stand-in of Coding4Fun's MessagePrompt, written from its caller: Show() puts the prompt
// on the console, the stand-in phone's screen.
using System;

namespace Coding4Fun.Phone.Controls
{
    public class MessagePrompt
    {
        public string Title { get; set; }
        public string Message { get; set; }

        public void Show()
        {
            Console.WriteLine(Title);
            Console.WriteLine(Message);
        }
    }
}
