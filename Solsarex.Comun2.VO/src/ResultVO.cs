/*
 * Outcome of an operation: success flag, category, message, count of processed items and an
 * untyped payload that the generic subclass exposes as Value.
 */
using Newtonsoft.Json;

namespace Solsarex.Comun2.VO
{
    public class ResultVO
    {
        public bool Ok { get; set; }
        public ResultVoTipoEn Tipo { get; set; }

        public string Message { get; set; }
        
        public int Procesados { get; set; }

        /// <summary>
        /// Json.NET skips the untyped payload when serializing.
        /// </summary>
        [JsonIgnore]
        public object Dato { get; set; }

        public ResultVO()
        {
            Procesados = 0;
            Ok = false;
            Tipo = ResultVoTipoEn.Desconocido;
            Message = string.Empty;
            Dato = null;
        }

        /// <summary>
        /// This constructor sets no payload, so Dato stays null.
        /// </summary>
        public ResultVO(bool _Ok, string _Message = "", int _Procesados = 0, ResultVoTipoEn _Tipo = ResultVoTipoEn.Desconocido)
        {
            Ok = _Ok;
            Message = _Message;
            Procesados = _Procesados;
            Tipo = _Tipo;
        }
    }

    public enum ResultVoTipoEn { Desconocido, Error, Alerta, Info }
}
