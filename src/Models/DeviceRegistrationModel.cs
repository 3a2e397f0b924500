/*
 * Carries one device registration, posted as JSON; the stub server rebuilds RegistrationMD5 from
 * the other three values and compares.
 */
namespace PelneRa.TELVINIA.Infringement.MobileAPIServices.Models
{
    public class DeviceRegistrationModel
    {
        public string DeviceId { get; set; }
        public string DeviceType { get; set; }
        public string UserName { get; set; }
        public string RegistrationMD5 { get; set; }
    }
}
