/*
 * Builds an execute telegram and an ask telegram and prints each as hex. It then feeds the execute
 * telegram's bytes back into a response object and prints the fields that were read.
 */
namespace Nit.Pelsario.Comm.Command.Examples
{
    using System;

    /// <summary>
    /// Composes two telegrams, prints them in hex and reads the first one back
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            IMessage execute = new ExecuteThermoInfo(3, 0x21, 0x10, DeviceTypeEnum.ControlUnit, 0x0102);
            IMessage ask = new AskAlarmZoneInfo();
            // The bytes are kept in a variable so the same array can be printed and later parsed.
            Byte[] telegram = execute.GetBytes();
            Console.WriteLine(execute.ToString() + ": " + Convert.ToHexString(telegram));
            Console.WriteLine(ask.ToString() + ": " + Convert.ToHexString(ask.GetBytes()));

            ResponseThermoInfo response = new ResponseThermoInfo();
            // The result is only printed, not checked, so the fields are shown even when the check
            // byte does not match.
            Boolean fcsMatched = response.Parse(telegram);
            Console.WriteLine(response.ToString() + ": Id_zone " + response.Id_zone
                + ", Probe_address 0x" + response.Probe_address.ToString("X2")
                + ", Control_Unit_address 0x" + response.Control_Unit_address.ToString("X2")
                + ", DeviceType " + response.DeviceType
                + ", Text 0x" + response.Text.ToString("X4")
                + ", FCS matched " + fcsMatched);
        }
    }
}
