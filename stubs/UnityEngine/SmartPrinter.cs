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
            string dir = Environment.GetEnvironmentVariable("PRINT_DIR");
            if (string.IsNullOrEmpty(dir)) dir = Path.Combine(Directory.GetCurrentDirectory(), "PlayerData", "prints");
            Directory.CreateDirectory(dir);
            string name = "ticket_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff") + "_" + Interlocked.Increment(ref printed);
            string file = Path.Combine(dir, name + ".txt");

            string barcode = Existing(barcodePath);
            string barcodeCopy = null;
            if (barcode != null)
            {
                barcodeCopy = Path.Combine(dir, name + "_barcode" + Path.GetExtension(barcode));
                File.Copy(barcode, barcodeCopy, true);
            }

            File.WriteAllText(file, text
                + "\n[logo: " + logoPath + " width " + logoWidth + (Existing(logoPath) == null ? " (missing)" : "") + "]"
                + "\n[barcode: " + barcodePath + (barcodeCopy == null ? " (missing)" : " -> " + Path.GetFileName(barcodeCopy)) + "]"
                + "\n[page height " + pageHeight + ", " + a + ", " + b + "]\n");
            Debug.Log("PRINT " + file);
        }

        // The callers build Windows paths; try them as given, then with '/' separators.
        static string Existing(string path)
        {
            if (string.IsNullOrEmpty(path)) return null;
            if (File.Exists(path)) return path;
            string alt = path.Replace('\\', '/');
            return File.Exists(alt) ? alt : null;
        }
    }
}
