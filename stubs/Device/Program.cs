// The device's console: starts the app's launcher, then runs one device command per stdin line and prints the screen.
using Device;

var dir = Environment.GetEnvironmentVariable("DEVICE_DATA") ?? Path.Combine(Path.GetTempPath(), "device-" + Guid.NewGuid().ToString("N")[..8]);
var stdout = Console.Out;
using var phone = new Phone(dir);
stdout.Write(phone.Start());
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
    stdout.Write(phone.Do(line));
