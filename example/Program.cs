// Hace lo que el cliente Delphi MIDAS hace por COM: Example.exe servidor puerto usuario clave
using System;
using KNmPrenoBD;

class Program
{
    static int Main(string[] args)
    {
        KNmPreno kNmPreno = new KNmPreno();
        kNmPreno.Set_Appserver(args[0], args[1]);
        object datos;
        string error;
        if (kNmPreno.ProgramLogin(new object[] { args[2], args[3] }, out datos, out error) == 1)
        {
            Console.WriteLine(error);
            return 1;
        }
        Console.WriteLine(kNmPreno.BuscarFechaServidor());
        Console.WriteLine(((Midas.IAppServer)kNmPreno).AS_GetProviderNames());
        kNmPreno.Dispose();
        return 0;
    }
}
