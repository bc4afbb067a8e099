using Newtonsoft.Json;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Solsarex.FACT.WebApi2.VO;

namespace Solsarex.FACT.App2.Herramientas
{
    public class Tools
    {

        /// <summary>
        /// Builds one item per value of enum T, keeping only values listed in valoresValidos when
        /// it is given; null keeps every value.
        /// </summary>
        public static ObservableCollection<ItemVO> Enum2ListEnumVO<T>(int[] valoresValidos = null)
        {
            ObservableCollection<ItemVO> enums = new ObservableCollection<ItemVO>();
            try
            {
                var enum_type = typeof(T);
                Array enum_values = Enum.GetValues(enum_type);
                // Casting each value to int assumes T has an int underlying type, otherwise the
                // cast throws and the catch returns a partial list.
                foreach (int enum_value in enum_values)
                {
                    if (valoresValidos == null || valoresValidos.Contains(enum_value))
                    {
                        var member_info = enum_type.GetMember(enum_type.GetEnumName(enum_value));
                        // Nombre comes from the Display attribute; a member without one gets an
                        // empty name.
                        var attrs = member_info[0].GetCustomAttributes(typeof(System.ComponentModel.DataAnnotations.DisplayAttribute), false);
                        ItemVO enmm = new ItemVO()
                        {
                            Id = enum_value,
                            Nombre = attrs.Length > 0 ? ((System.ComponentModel.DataAnnotations.DisplayAttribute)attrs[0]).GetName() : string.Empty,

                            Nombre_Valor = enum_value.ToString(),
                            Nombre_EsSustancial = enum_value < 50,
                        };
                        enums.Add(enmm);
                    }
                }
            }
            catch (Exception ee)
            {

                App.Comun2.DebugEscribir(ee);
            }
            return enums;
        }


        /// <summary>
        /// Returns the SHA-256 of the ASCII bytes of data as lowercase hex, 64 characters for 32
        /// bytes.
        /// </summary>
        public static string HashSha256(string data)
        {
            SHA256Managed crypt = new SHA256Managed();
            string hash = String.Empty;
            // ASCII encoding turns characters outside that range into '?', so different non-ASCII
            // inputs can hash alike.
            byte[] crypto = crypt.ComputeHash(Encoding.ASCII.GetBytes(data), 0, Encoding.ASCII.GetByteCount(data));
            foreach (byte theByte in crypto)
            {
                hash += theByte.ToString("x2");
            }
            return hash;
        }
    }
}
