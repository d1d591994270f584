using System;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.ServiceModel;
using KNmPrenoBD;
using Midas;
using Xunit;

public class KNmPrenoTests : IDisposable
{
    readonly int puerto;
    ServiceHost host;
    readonly KNmPreno kNmPreno = new KNmPreno();
    readonly IAppServer appServer;

    public KNmPrenoTests()
    {
        TcpListener libre = new TcpListener(IPAddress.Loopback, 0);
        libre.Start();
        puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
        libre.Stop();
        host = KNmPrenoWCF.Servidor.Abrir(puerto);
        kNmPreno.Set_Appserver("localhost", puerto.ToString());
        appServer = kNmPreno;
    }

    public void Dispose()
    {
        host.Abort();
    }

    int Login(string usuario, out object datos, out string error)
    {
        return kNmPreno.ProgramLogin(new object[] { usuario, "clave" }, out datos, out error);
    }

    void Login()
    {
        object datos;
        string error;
        Assert.Equal(0, Login("usuario", out datos, out error));
    }

    // El servidor se pierde bajo la sesión abierta: otro servidor en el mismo puerto.
    void PerderSesion()
    {
        host.Abort();
        host = KNmPrenoWCF.Servidor.Abrir(puerto);
    }

    [Fact]
    public void ProgramLogin_AcceptsAUserAndRefusesAnEmptyOne()
    {
        object datos;
        string error;
        Assert.Equal(0, Login("usuario", out datos, out error));
        Assert.Equal(new object[] { "usuario", "clave" }, (object[])datos);
        Assert.Equal(1, Login("", out datos, out error));
        Assert.Equal("Usuario no válido", error);
    }

    [Fact]
    public void CallsBeforeLogin_PassTheServerFaultOn()
    {
        COMException e = Assert.Throws<COMException>(() => kNmPreno.BuscarFechaServidor());
        Assert.Equal("Sesión no iniciada", e.Message);
    }

    [Fact]
    public void ApplyUpdates_GetProviderNames_GetRecords()
    {
        Login();
        int errores, registros;
        object owner = null;
        Assert.Equal(DBNull.Value, appServer.AS_ApplyUpdates("clientes", new byte[] { 1, 2 }, 0, out errores, ref owner));
        Assert.Equal(0, errores);
        appServer.AS_ApplyUpdates("nomina", new byte[] { 3 }, 0, out errores, ref owner);
        string nombres = (string)appServer.AS_GetProviderNames();
        Assert.Contains("clientes", nombres);
        Assert.Contains("nomina", nombres);

        object parametros = DBNull.Value;
        Assert.Equal(new byte[] { 1, 2 }, appServer.AS_GetRecords("clientes", -1, out registros, 0, null, ref parametros, ref owner));
        Assert.Equal(1, registros);
        Assert.Equal("", parametros);
        parametros = new object[] { "a", 1 };
        Assert.Equal(new byte[] { 3 }, appServer.AS_GetRecords("nomina", -1, out registros, 0, "", ref parametros, ref owner));
        Assert.Equal(2, registros);
        Assert.Equal("", parametros);

        COMException e = Assert.Throws<COMException>(() => appServer.AS_GetRecords("otro", -1, out registros, 0, "", ref parametros, ref owner));
        Assert.Contains("otro", e.Message);
    }

    [Fact]
    public void DataRequest_GetParams_RowRequest_Execute()
    {
        Login();
        object owner = null;
        Assert.Equal(1, appServer.AS_DataRequest("clientes", DBNull.Value));
        Assert.Equal("clientes", appServer.AS_GetParams("clientes", ref owner));
        Assert.Equal("fila", appServer.AS_RowRequest("clientes", "fila", 0, ref owner));
        object parametros = "p";
        appServer.AS_Execute("clientes", "DELETE", ref parametros, ref owner);
        Assert.Equal("DELETE", owner);
    }

    [Fact]
    public void ProgramCalls()
    {
        Login();
        object datos;
        string error;
        Assert.Equal(1, kNmPreno.Generic(DBNull.Value, out datos));
        Assert.Equal(new object[] { "" }, (object[])datos);
        Assert.Equal(2, kNmPreno.Generic(new object[] { "a", "b" }, out datos));
        Assert.Equal(new object[] { "a", "b" }, (object[])datos);
        Assert.InRange(kNmPreno.BuscarFechaServidor(), DateTime.Now.AddMinutes(-1), DateTime.Now.AddMinutes(1));
        kNmPreno.BuscarPathProgramaArreglo(new object[] { "NM" }, "", "A", "usuario", out datos);
        Assert.Equal(new object[] { "NM" }, (object[])datos);
        Assert.Equal(3, kNmPreno.GenerarRMT(new object[] { 1, 2, 3 }));
        kNmPreno.ActualizarSalidas("NM");
        kNmPreno.AsignaEmpresa(new object[] { "420" });
        Assert.Equal(0, kNmPreno.EjecutarSQL(new object[] { "SELECT 1" }, out datos, out error));
        Assert.Equal(new object[] { "SELECT 1" }, (object[])datos);
    }

    [Fact]
    public void LostSession_LogsInAgainWhereTheCodeDoes()
    {
        Login();
        object datos;
        string error;
        int errores;
        object owner = null;
        // Un tiempo agotado no repite la llamada (el servidor pudo haberla ejecutado), pero inicia la sesión otra vez.
        PerderSesion();
        COMException t = Assert.Throws<COMException>(() => kNmPreno.EjecutarSQL(new object[] { "SELECT 1" }, out datos, out error));
        Assert.Contains("System.TimeoutException", t.Message);
        Assert.Equal(0, kNmPreno.EjecutarSQL(new object[] { "SELECT 1" }, out datos, out error));
        Assert.Equal(new object[] { "SELECT 1" }, (object[])datos);
        PerderSesion();
        t = Assert.Throws<COMException>(() => appServer.AS_ApplyUpdates("clientes", new byte[] { 1 }, 0, out errores, ref owner));
        Assert.Contains("System.TimeoutException", t.Message);
        Assert.Equal(DBNull.Value, appServer.AS_ApplyUpdates("clientes", new byte[] { 1 }, 0, out errores, ref owner));
        PerderSesion();
        COMException e = Assert.Throws<COMException>(() => kNmPreno.Generic(new object[] { "a" }, out datos));
        Assert.Contains("System.TimeoutException", e.Message);
        Assert.Contains("El tiempo de inactividad ha sido superado", e.Message);
        kNmPreno.Set_Appserver("localhost", puerto.ToString());
        Login();
        PerderSesion();
        Assert.Equal(0, Login("usuario", out datos, out error));
        Assert.Equal(0, datos);
        Assert.NotEmpty(error);
    }

    [Fact]
    public void Dispose_ClosesTheChannel()
    {
        Login();
        kNmPreno.Dispose();
        object datos;
        COMException e = Assert.Throws<COMException>(() => kNmPreno.Generic(new object[] { "a" }, out datos));
        Assert.Contains("System.ObjectDisposedException", e.Message);
    }
}
