/*
 * Command-line demo that points the client at the server address given as the first argument,
 * prints the API version, and then signs and posts a registration built from the next three
 * arguments.
 */
#:project ../src/MobileAPIServices.csproj
using PelneRa.TELVINIA.Infringement.MobileAPIServices;
using PelneRa.TELVINIA.Infringement.MobileAPIServices.Models;
using PelneRa.TELVINIA.Infringement.MobileAPIServices.WebAPI;

// This must be set before any call, because every request URI is resolved against BaseAddress.
WebAPIClient.BaseAddress = args[0];
Console.WriteLine(await MobileService.GetVersion());
var model = new DeviceRegistrationModel { DeviceId = args[1], DeviceType = args[2], UserName = args[3] };
model.RegistrationMD5 = MobileService.GetRegistrationMD5(model.DeviceId, model.DeviceType, model.UserName);
Console.WriteLine(model.RegistrationMD5);
Console.WriteLine(await MobileService.PostDeviceRegistrationData(model));
