/*
 * Reads numeric telemetry values out of one text message whose fields are separated by spaces or
 * newlines. Each getter re-splits the whole message, takes the token at its own fixed index (0–2
 * for GPS position and heading, 7–15 for the pixel position and flight values), and parses it as a
 * float. The only shared state is the read-only number format, so the getters can be called in any
 * order and any number of times on the same message.
 */
using System;
using System.Globalization;

namespace ServerApp
{
    public static class TelemetryParser 
    {
        /// <summary>
        /// The decimal separator is a comma and there is no group separator, so parsing gives the
        /// same result whatever the current thread culture is.
        /// </summary>
        private static readonly NumberFormatInfo CommaFormat = new NumberFormatInfo { NumberDecimalSeparator = ",", NumberGroupSeparator = "" };

        public static float GetGPSX(string mes) //x,y in gps | координаты в сpc-х
        {
            // Empty entries are kept, so a doubled space or a trailing space adds an empty token
            // and moves every later field to a higher index.
            string[] toSplit = mes.Split(' ', '\n');
            // A point becomes a comma so both spellings parse alike. For example, "12.5" becomes
            // "12,5", which parses to 12.5f, and "12,5" is left unchanged.
            toSplit[0] = toSplit[0].Replace('.', ',');
            // This throws if the token is empty or not a number. Indexing a message with too few
            // tokens throws before this line runs.
            float x = float.Parse(toSplit[0], CommaFormat);
            return x;
        }
        public static float GetGPSY(string mes)
        {
            string[] toSplit = mes.Split(' ', '\n');
            toSplit[1] = toSplit[1].Replace('.', ',');
            float y = float.Parse(toSplit[1], CommaFormat);
            return y;
        }

        public static float GetCOMPASS(string mes) //the angle of the aircraft | угол курса между 0 и 360
        {
            string[] toSplit = mes.Split(' ', '\n');
            toSplit[2] = toSplit[2].Replace('.', ',');
            float angle = float.Parse(toSplit[2], CommaFormat);
            return angle;
        }

        public static float GetX(string mes) //x,y in pixels | координаты внутриигровые в пикселях
        {
            string[] toSplit = mes.Split(' ', '\n');
            // The pixel position starts at index 7, so tokens 3 to 6 are skipped by every getter
            // here.
            toSplit[7] = toSplit[7].Replace('.', ',');
            float x = float.Parse(toSplit[7], CommaFormat);
            return x;
        }
        public static float GetY(string mes)
        {
            string[] toSplit = mes.Split(' ', '\n');
            toSplit[8] = toSplit[8].Replace('.', ',');
            float y = float.Parse(toSplit[8], CommaFormat);
            return y;
        }

        public static float GetIAS(string mes) //airspeed in km/h | приборная скорость
        {
            string[] toSplit = mes.Split(' ', '\n');
            toSplit[9] = toSplit[9].Replace('.', ',');
            float ias = float.Parse(toSplit[9], CommaFormat);
            return ias;
        }
        public static float GetPITCH(string mes) //pitch in degrees | тангаж
        {
            string[] toSplit = mes.Split(' ', '\n');
            toSplit[10] = toSplit[10].Replace('.', ',');
            float pitch = float.Parse(toSplit[10], CommaFormat);
            return pitch;
        }
        public static float GetRALT(string mes) //radar altitude in m | радиовысота
        {
            string[] toSplit = mes.Split(' ', '\n');
            toSplit[11] = toSplit[11].Replace('.', ',');
            float ralt = float.Parse(toSplit[11], CommaFormat);
            return ralt;
        }
        public static float GetVSP(string mes) //vertical sped in m/s | вертикальная скорость
        {
            string[] toSplit = mes.Split(' ', '\n');
            toSplit[12] = toSplit[12].Replace('.', ',');
            float vsp = float.Parse(toSplit[12], CommaFormat);
            return vsp;
        }
        public static float GetAltBar(string mes) //barometric altitude in meters | барометрическая высота
        {
            string[] toSplit = mes.Split(' ', '\n');
            toSplit[13] = toSplit[13].Replace('.', ',');
            float altBar = float.Parse(toSplit[13], CommaFormat);
            return altBar;
        }
        public static float GetBank(string mes) //bank of the aircraft | крен в игре
        {
            string[] toSplit = mes.Split(' ', '\n');
            toSplit[14] = toSplit[14].Replace('.', ',');
            float bank = float.Parse(toSplit[14], CommaFormat);
            return bank;
        }
        public static float GetSlide(string mes) //slide of the aircraft | скольжение в игр-x
        {
            string[] toSplit = mes.Split(' ', '\n');
            // Index 15 is the highest one read, so a message needs at least 16 tokens for every
            // getter to succeed.
            toSplit[15] = toSplit[15].Replace('.', ',');
            float slide = float.Parse(toSplit[15], CommaFormat);
            return slide;
        }
    }

}
