// Stand-in for the SmartDLL ticket-printer library: each document becomes a text file in a print folder.
using System;
using System.IO;
using System.Threading;
using UnityEngine;

namespace SmartDLL
{
    public class SmartPrinter
    {
        static int printed;

        public SmartPrinter() { }

        public void PrintDocument(string text, string logoPath, int logoWidth, string barcodePath, int pageHeight, int a, int b)
        {
            string dir = StandIn.PrintPath;
            Directory.CreateDirectory(dir);
            string name = "ticket_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_" + Interlocked.Increment(ref printed).ToString("D4");
            string file = Path.Combine(dir, name + ".txt");
            string barcode = Copy(barcodePath, dir, name + "_barcode");
            string logo = Copy(logoPath, dir, name + "_logo");

            File.WriteAllText(file, text
                + "\n[logo: " + logoPath + " width " + logoWidth + " -> " + (logo ?? "missing") + "]"
                + "\n[barcode: " + barcodePath + " -> " + (barcode ?? "missing") + "]"
                + "\n[page height " + pageHeight + ", " + a + ", " + b + "]\n");
            Debug.Log("PRINT " + file);
        }

        // The callers build Windows paths; the image is taken as given, else with '/' separators,
        // and copied beside the ticket text. Returns the copy's file name.
        static string Copy(string path, string dir, string name)
        {
            if (string.IsNullOrEmpty(path)) return null;
            string found = File.Exists(path) ? path : path.Replace('\\', '/');
            if (!File.Exists(found)) return null;
            File.Copy(found, Path.Combine(dir, name + Path.GetExtension(found)), true);
            return name + Path.GetExtension(found);
        }
    }
}
