// Stand-in for the Infringement vehicle Web API server: serves the two routes that MobileService calls.
using Microsoft.AspNetCore.Builder;
using PelneRa.TELVINIA.Infringement.MobileAPIServices;
using PelneRa.TELVINIA.Infringement.MobileAPIServices.Models;

public class VehicleApi
{
    /// <summary>
    /// Builds the stand-in server with its two routes
    /// </summary>
    public static WebApplication Create(string[] args)
    {
        var app = WebApplication.Create(args);
        app.MapGet("/api/vehicle/GetApiVersion", () => new APIVersionModel { APIVersion = "1.0" });
        app.MapPost("/api/vehicle/DeviceRegistration", (DeviceRegistrationModel model) =>
            !string.IsNullOrEmpty(model.DeviceId)
            && model.RegistrationMD5 == MobileService.GetRegistrationMD5(model.DeviceId, model.DeviceType, model.UserName)
                ? "Registered" : "Rejected");
        return app;
    }

    public static void Main(string[] args)
    {
        Create(args).Run();
    }
}
