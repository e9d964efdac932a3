// The host's part of a Crestron control processor, and no more: dotnet run --project example -- decoder|encoder
// creates that module and starts it as the processor does, then reads standard input line by line:
// "NAME=value" sets a string input, a bare "NAME" pushes a digital input. Every output change prints as "NAME: value".
using System;
using Crestron.Logos.SplusObjects;

SplusObject module = args.Length > 0 && args[0] == "encoder"
    ? new UserModule_MVX6100ENCODERCRESTRONMODULE.UserModuleClass_MVX6100ENCODERCRESTRONMODULE("Encoder", "1", CrestronStringEncoding.eEncodingASCII)
    : new UserModule_MVX6100DECODERCRESTRONMODULE.UserModuleClass_MVX6100DECODERCRESTRONMODULE("Decoder", "1", CrestronStringEncoding.eEncodingASCII);
module.OutputChanged += (name, value) => Console.WriteLine(name + ": " + value);
module.LogosSplusInitialize();
module.LogosSimplSharpInitialize();
module.FunctionMain(null);

string line;
while ((line = Console.ReadLine()) != null)
{
    int equals = line.IndexOf('=');
    try
    {
        if (equals < 0)
            module.PushDigitalInput(line.Trim());
        else
            module.SetStringInput(line.Substring(0, equals).Trim(), line.Substring(equals + 1));
    }
    catch (ArgumentException e)
    {
        Console.WriteLine(e.Message);
    }
}
