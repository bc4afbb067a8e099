using System;

namespace Solsarex.FACT.WebApi2.VO
{
	/// <summary>
	/// One access of a user to the web API from a device, with the device's data and position.
	/// </summary>
	public class WebApiAccesoVO
	{
		public string Codigo { get; set; }
		public string Nombre { get; set; }
		public string Usuario { get; set; }
		public DateTime AccesoFecha { get; set; }
		public string DeviceId { get; set; }
		public string DeviceModelo { get; set; }
		public string DeviceFabricante { get; set; }
		public string DeviceNombre { get; set; }
		public string DeviceVersion { get; set; }
		public string DevicePlataforma { get; set; }
		public string DeviceIdioma { get; set; }
		public string DeviceTipo { get; set; }
		public decimal Altitud { get; set; }
		public decimal Latitud { get; set; }
		public decimal Longitud { get; set; }
	}
}
