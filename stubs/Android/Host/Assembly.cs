// Lets the device (stubs/Device) reach the host's internals: view attributes, dialogs' buttons, web page events.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Device")]
