using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using PelneRa.TELVINIA.Infringement.MobileAPIServices;
using PelneRa.TELVINIA.Infringement.MobileAPIServices.Models;
using PelneRa.TELVINIA.Infringement.MobileAPIServices.WebAPI;
using Xunit;

public class MobileServiceTests : IAsyncLifetime
{
    /// <summary>
    /// Port 0 lets the OS choose a free port, so the real address is only known after StartAsync.
    /// </summary>
    private WebApplication server = VehicleApi.Create(new[] { "--urls", "http://127.0.0.1:0" });

    public async Task InitializeAsync()
    {
        await server.StartAsync();
        // The trailing slash makes relative routes resolve beneath the server root instead of
        // replacing its last path segment.
        WebAPIClient.BaseAddress = server.Urls.First() + "/";
    }

    public async Task DisposeAsync()
    {
        await server.DisposeAsync();
    }

    [Fact]
    public void GetRegistrationMD5AddsFirstAndLastCharacters()
    {
        Assert.Equal("abcAndroidbobaAbcdb", MobileService.GetRegistrationMD5("abc", "Android", "bob"));
        Assert.Equal("xiOSxiS", MobileService.GetRegistrationMD5("x", "iOS", null));
    }

    [Fact]
    public async Task GetVersionReadsServerVersionAndThrowsOnErrorStatus()
    {
        Assert.Equal("1.0", await MobileService.GetVersion());
        // The unknown path returns an error status, which the test expects GetVersion to raise as
        // HttpRequestException.
        WebAPIClient.BaseAddress += "missing/";
        await Assert.ThrowsAsync<HttpRequestException>(() => MobileService.GetVersion());
    }

    [Fact]
    public async Task PostDeviceRegistrationDataIsTrueOnlyForMatchingValue()
    {
        var model = new DeviceRegistrationModel { DeviceId = "D-17", DeviceType = "Android", UserName = "officer1" };
        model.RegistrationMD5 = MobileService.GetRegistrationMD5(model.DeviceId, model.DeviceType, model.UserName);
        Assert.True(await MobileService.PostDeviceRegistrationData(model));
        // Changing the user name after signing makes the server's recomputed value differ, so the
        // registration must be rejected.
        model.UserName = "officer2";
        Assert.False(await MobileService.PostDeviceRegistrationData(model));
    }
}
