/*
 * Reads all of standard input as one message string, passes that same string to each
 * TelemetryParser getter in turn, and prints one labelled value per line. Because nothing catches
 * exceptions, a getter that throws ends the program and skips the later lines.
 */
using System;
using ServerApp;

// Reads one telemetry message from standard input and prints every value the parser reads.
string mes = Console.In.ReadToEnd();
Console.WriteLine("GPSX: " + TelemetryParser.GetGPSX(mes));
Console.WriteLine("GPSY: " + TelemetryParser.GetGPSY(mes));
Console.WriteLine("COMPASS: " + TelemetryParser.GetCOMPASS(mes));
Console.WriteLine("X: " + TelemetryParser.GetX(mes));
Console.WriteLine("Y: " + TelemetryParser.GetY(mes));
Console.WriteLine("IAS: " + TelemetryParser.GetIAS(mes));
Console.WriteLine("PITCH: " + TelemetryParser.GetPITCH(mes));
Console.WriteLine("RALT: " + TelemetryParser.GetRALT(mes));
Console.WriteLine("VSP: " + TelemetryParser.GetVSP(mes));
Console.WriteLine("AltBar: " + TelemetryParser.GetAltBar(mes));
Console.WriteLine("Bank: " + TelemetryParser.GetBank(mes));
Console.WriteLine("Slide: " + TelemetryParser.GetSlide(mes));
