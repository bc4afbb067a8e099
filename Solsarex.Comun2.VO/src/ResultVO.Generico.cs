/*
 * Typed wrapper over ResultVO that stores its payload in the inherited Dato and exposes it as
 * Value. Each constructor fills Value, either with a given object or with a default built by
 * CrearInstancia, so callers mostly get an empty value rather than null. Dispose forwards to Value
 * when the payload is IDisposable.
 */
using System;
using System.Collections;

namespace Solsarex.Comun2.VO
{
    public class ResultVO<T> : ResultVO, IDisposable
    {
        public T Value { get => (T)Dato; set => Dato = value; }

        public ResultVO()
        {
            Value = CrearInstancia();
        }

        /// <summary>
        /// Keeps the source's Dato only when it is a T; a null Dato fails the is-check and gets a
        /// fresh default. Tipo is not copied and becomes Desconocido.
        /// </summary>
        public ResultVO(ResultVO res) : base(res.Ok, res.Message, res.Procesados, ResultVoTipoEn.Desconocido)
        {
            if (res.Dato is T)
            {
                Value = (T)res.Dato;
            }
            else
            {
                Value = CrearInstancia();
            }
        }

        public ResultVO(bool _Ok, string _Message = "", int _procesados = 0) : base(_Ok, _Message, _procesados, ResultVoTipoEn.Desconocido)
        {
            Value = CrearInstancia();
        }

        public ResultVO(T _Value, bool _Ok = true, string _mensaje = "OK", int _procesados = 1) : base(_Ok, _mensaje, _procesados, ResultVoTipoEn.Desconocido)
        {
            Value = _Value;
            // For collections the count replaces the given _procesados; a three-item list gives
            // Procesados = 3.
            if (Value is ICollection)
                Procesados = ((ICollection)Value).Count;
        }

        public void Dispose()
        {
            IDisposable objetoADestruir = Value as IDisposable;

            if (objetoADestruir != null)
                objetoADestruir.Dispose();
        }

        /// <summary>
        /// Picks a default by type: empty string, zero decimal, DateTime.MinValue, a zero-length
        /// array, the first value returned by Enum.GetValues, or a parameterless-constructor
        /// instance.
        /// </summary>
        private T CrearInstancia()
        {
            Type Tipo = typeof(T);

            if (Tipo == typeof(string))
                return (T)(object)string.Empty;
            else if (Tipo == typeof(decimal))
                return (T)(object)0m;
            else if (Tipo == typeof(DateTime))
                return (T)(object)DateTime.MinValue;
            else if (Tipo.BaseType == typeof(Array))
                return (T)(object)Array.CreateInstance(Tipo.GetElementType(), 0);
            else if (Tipo.BaseType == typeof(Enum))
                return (T)Enum.GetValues(Tipo).GetValue(0);
            else
            {
                // Non-primitive types without a public parameterless constructor yield default(T),
                // which is null for such a class.
                if (typeof(T).GetConstructor(Type.EmptyTypes) == null && !typeof(T).IsPrimitive)
                    return default(T);

                // A MissingMethodException becomes an exception telling the caller to pass the
                // object in or give the type a public parameterless constructor.
                try { return (T)Activator.CreateInstance(Tipo); }
                catch (MissingMethodException)
                {
                    throw new Exception("No se puede usar ResultVO con un Objeto de tipo " + Tipo + " porque no contiene un constructor sin parámetros y no hay forma de evitar que el Objeto generado por defecto sea NULL. Debe crear el Objeto fuera y pasarlo como parámetro a ResultVO o bien asegurarse de que la Clase " + Tipo + " contiene un constructor sin parámetros que sea public");
                }
            }
        }
    }
}
