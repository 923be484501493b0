using System;
using System.Globalization;

namespace SYRETIX
{
    /// <summary>
    /// Escribe en letras (mayúsculas, sin acentos) la parte entera de un monto.
    /// </summary>
    public class NumLet
    {
        private static readonly string[] Unidades = { "CERO", "UNO", "DOS", "TRES", "CUATRO", "CINCO", "SEIS", "SIETE", "OCHO", "NUEVE",
            "DIEZ", "ONCE", "DOCE", "TRECE", "CATORCE", "QUINCE", "DIECISEIS", "DIECISIETE", "DIECIOCHO", "DIECINUEVE",
            "VEINTE", "VEINTIUNO", "VEINTIDOS", "VEINTITRES", "VEINTICUATRO", "VEINTICINCO", "VEINTISEIS", "VEINTISIETE", "VEINTIOCHO", "VEINTINUEVE" };
        private static readonly string[] Decenas = { "", "", "", "TREINTA", "CUARENTA", "CINCUENTA", "SESENTA", "SETENTA", "OCHENTA", "NOVENTA" };
        private static readonly string[] Centenas = { "", "CIENTO", "DOSCIENTOS", "TRESCIENTOS", "CUATROCIENTOS", "QUINIENTOS", "SEISCIENTOS", "SETECIENTOS", "OCHOCIENTOS", "NOVECIENTOS" };

        // El monto llega como lo formatea quien llama ("5000", "1,234.5"): se leen los separadores
        // de la cultura actual y se descartan los decimales.
        public string enletras(string num)
        {
            double valor = double.Parse(num, NumberStyles.Number);
            return Letras((long)Math.Truncate(valor));
        }

        private static string Letras(long n)
        {
            if (n < 30) return Unidades[n];
            if (n < 100) return Decenas[n / 10] + (n % 10 > 0 ? " Y " + Unidades[n % 10] : "");
            if (n == 100) return "CIEN";
            if (n < 1000) return Centenas[n / 100] + Resto(n % 100);
            if (n < 1000000) return (n / 1000 == 1 ? "MIL" : Corto(Letras(n / 1000)) + " MIL") + Resto(n % 1000);
            return (n / 1000000 == 1 ? "UN MILLON" : Corto(Letras(n / 1000000)) + " MILLONES") + Resto(n % 1000000);
        }

        private static string Resto(long n)
        {
            return n > 0 ? " " + Letras(n) : "";
        }

        // Delante de MIL y de MILLONES, UNO se acorta: VEINTIUN MIL, TREINTA Y UN MILLONES.
        private static string Corto(string letras)
        {
            return letras.EndsWith("UNO") ? letras.Substring(0, letras.Length - 1) : letras;
        }
    }
}
