/*
 * Static state shared across the app: the current update package, the startup arguments and a
 * process handle.
 */
using System.Diagnostics;
using GALRORELStreamToolBackEnd;

namespace ElroRen;

public static class Global
{
    public static UpdatePackage updatePackage;

    public static string[] args = null;

    public static Process process = null;
}
