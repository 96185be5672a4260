/*
 * Builds a fixed MOST message, shows the filter dialog on it, then prints the button result and an
 * MFData view of that same message; HelpClient only logs help requests.
 */
using System;
using System.Linq;
using Vector.CANalyzer.MOST.FilterDialog.GUI;
using Vector.MOST;

namespace Example
{
    /// <summary>
    /// Does CANoe's part: opens the filter dialog for a message and prints the condition it ends with.
    /// Usage: Example.exe FCat.xml [--value-filter]
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            // At least one argument is needed, or args[0] throws IndexOutOfRangeException.
            MostApplication app = new MostApplication(args[0]);

            ConfigMostMessage message = new ConfigMostMessage(2);
            message.SetChannel(1);
            message.SetSourceAddress(0x0100);
            message.SetDestinationAddress(-1);
            message.SetFBlock(0x31);
            message.SetInstId(0x01);
            message.SetFunction(0x200);
            message.SetOpType(0xC);
            message.SetDir(true, true);
            message.SetSpy(false);
            message.SetProtocol(true, false);
            message.SetProtocolMHP(false, false, false);

            CANoeMFDialogControl control = new CANoeMFDialogControl(app);
            control.Client = new HelpClient();
            // Contains checks every argument, so the flag is found in any position.
            bool ok = control.ShowDialog(null, message, args.Contains("--value-filter"));

            Console.WriteLine(ok ? "OK" : "Cancel");
            // Built after the dialog returns, from the message instance it was given, and printed
            // on Cancel too.
            Console.WriteLine(new MFData(message, app).ToString());
        }

        class HelpClient : IMFDialogClient
        {
            public void ShowHelp()
            {
                Console.WriteLine("Help requested");
            }
        }
    }
}
