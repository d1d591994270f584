// Stand-in for the Kactus application server: a plain service for the IKNmPrenoWCF contract, so that
// KNmPreno can run. Each result is computed from the call's input; the data is kept in memory.
using System;
using System.Collections.Generic;
using System.ServiceModel;
using KNmPrenoBD.ServiceReference;

namespace KNmPrenoWCF
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerSession, IncludeExceptionDetailInFaults = true)]
    public class Servidor : IKNmPrenoWCF
    {
        static readonly Dictionary<string, object> datos = new Dictionary<string, object>();
        bool sesionIniciada;

        public static ServiceHost Abrir(int puerto)
        {
            ServiceHost host = new ServiceHost(typeof(Servidor));
            host.AddServiceEndpoint(typeof(IKNmPrenoWCF), new NetTcpBinding(), "net.tcp://localhost:" + puerto + "/KNmPrenoWCF");
            host.Open();
            return host;
        }

        static void Main(string[] args)
        {
            Abrir(int.Parse(args[0]));
            Console.WriteLine("KNmPrenoWCF escuchando en net.tcp://localhost:" + args[0] + "/KNmPrenoWCF");
            System.Threading.Thread.Sleep(System.Threading.Timeout.Infinite);
        }

        void Verificar()
        {
            if (!sesionIniciada)
                throw new FaultException("Sesión no iniciada");
        }

        public int ProgramLogin(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            pDataOUT = null;
            if (pDataIN == null || pDataIN.Length == 0 || string.IsNullOrEmpty(pDataIN[0] as string))
            {
                pStError = "Usuario no válido";
                return 1;
            }
            sesionIniciada = true;
            pDataOUT = pDataIN;
            pStError = "";
            return 0;
        }

        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            Verificar();
            lock (datos)
                datos[ProviderName] = Delta;
            ErrorCount = 0;
            return null;
        }

        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object[] Params, ref object OwnerData)
        {
            Verificar();
            object dato;
            lock (datos)
                if (!datos.TryGetValue(ProviderName, out dato))
                    throw new FaultException("El proveedor " + ProviderName + " no tiene datos");
            RecsOut = Params == null ? 0 : Params.Length;
            return dato;
        }

        public object AS_GetProviderNames()
        {
            Verificar();
            lock (datos)
                return string.Join(",", datos.Keys);
        }

        public object AS_DataRequest(string ProviderName, object[] Data)
        {
            Verificar();
            return Data.Length;
        }

        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {
            Verificar();
            return ProviderName;
        }

        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {
            Verificar();
            return Row;
        }

        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            Verificar();
            OwnerData = CommandText;
        }

        public int Generic(object[] pDataIN, out object[] pDataOUT)
        {
            Verificar();
            pDataOUT = pDataIN;
            return pDataIN.Length;
        }

        public DateTime BuscarFechaServidor()
        {
            Verificar();
            return DateTime.Now;
        }

        public void ActualizarSalidas(string pStCodProg)
        {
            Verificar();
            Console.WriteLine("ActualizarSalidas " + pStCodProg);
        }

        public void BuscarPathProgramaArreglo(object[] pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object[] pDataOUT)
        {
            Verificar();
            pDataOUT = pArrPrograma;
        }

        public int GenerarRMT(object[] pDataIN)
        {
            Verificar();
            return pDataIN.Length;
        }

        public void AsignaEmpresa(object[] pDataIN)
        {
            Verificar();
            Console.WriteLine("AsignaEmpresa " + string.Join(",", pDataIN));
        }

        public int EjecutarSQL(object[] pDataIN, out object[] pDataOUT, out string pStError)
        {
            Verificar();
            pDataOUT = pDataIN;
            pStError = "";
            return 0;
        }
    }
}
