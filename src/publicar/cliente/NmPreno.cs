using System;
using System.Runtime.InteropServices;
using System.ServiceModel;
using System.ServiceModel.Description;
using Midas;
using KNmPrenoBD.ServiceReference;


namespace KNmPrenoBD
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [Guid("AF8D219D-1A9A-490B-BD1C-E0C54359A778")]
    [ProgId("KNmPrenoBD.KNmPreno")]
    public class KNmPreno : IKNmPreno, Midas.IAppServer, IDisposable
    {
        string Message = "El tiempo de inactividad ha sido superado, por favor ingrese nuevamente";
        string MessageCom = "Se ha generado un error de conexión, por favor ingrese nuevamente";
        IKNmPrenoWCF com = null;

        private object g_data_in;
        private object g_data_out;
        private string g_Txterror;
        private string g_server;
        private string g_port;

        public KNmPreno()
        {
            
        }

        private void InicializaServer()
        {
            Set_Appserver(g_server, g_port);
            if (ProgramLogin(g_data_in, out g_data_out, out g_Txterror) == 1)
            {
                throw new COMException(g_Txterror);
            }
        }

        public object AS_ApplyUpdates(string ProviderName, object Delta, int MaxErrors, out int ErrorCount, ref object OwnerData)
        {
            object resultado;
            try
            {
                resultado = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                return resultado == null ? DBNull.Value : resultado;
            }
            catch (FaultException E)
            {
                throw new COMException(E.Message);
            }
            catch (CommunicationException)
            {
                InicializaServer();
                resultado = com.AS_ApplyUpdates(ProviderName, Delta, MaxErrors, out ErrorCount, ref OwnerData);
                return resultado == null ? DBNull.Value : resultado;
            }
            catch (TimeoutException tEx)
            {
                InicializaServer();
                throw new COMException(tEx.GetType().FullName + " " + Message);
            }
            catch (Exception e)
            {
                throw new COMException(e.GetType().FullName + e.Message);
            }
        }

        public object AS_GetRecords(string ProviderName, int Count, out int RecsOut, int Options, string CommandText, ref object Params, ref object OwnerData)
        {
            if (CommandText == null)
            {
                CommandText = "";
            }

            if (Params is System.DBNull)
            {
                Params = "";
            }

            object[] Param;
            if (Params is object[] && !(Params is DBNull))
            {
                Param = (object[])Params;
            }
            else
            {
                Param = new object[1];
                Param[0] = Params;
            }

            try
            {
                object resultado = com.AS_GetRecords(ProviderName, Count, out RecsOut, Options, CommandText, ref Param, ref OwnerData);
                Params = "";

                return resultado;
            }
            catch (FaultException E)
            {
                throw new COMException(E.Message);
            }
            catch (CommunicationException cEx)
            {
                throw new COMException(cEx.GetType().FullName + " " + MessageCom);
            }
            catch (TimeoutException tEx)
            {
                throw new COMException(tEx.GetType().FullName + " " + Message);
            }
            catch (Exception e)
            {
                throw new COMException(e.GetType().FullName + e.Message);
            }
        }

        public object AS_DataRequest(string ProviderName, object Data)
        {
            object[] Dat;
            if (!(Data is DBNull))
            {
                Dat = (object[])Data;
            }
            else
            {
                Dat = new object[1];
                Dat[0] = "";
            }
            try
            {
                return com.AS_DataRequest(ProviderName, Dat);
            }
            catch (FaultException FEx)
            {
                throw new COMException(FEx.Message);
            }
            catch (CommunicationException CEx)
            {
                throw new COMException(CEx.GetType().FullName + " " + MessageCom);
            }
            catch (TimeoutException TEx)
            {
                throw new COMException(TEx.GetType().FullName + " " + Message);
            }
            catch (Exception E)
            {
                throw new COMException(E.GetType().FullName + E.Message);
            }
        }

        public object AS_GetProviderNames()
        {
            try
            {
                return com.AS_GetProviderNames();
            }
            catch (FaultException SFEx)
            {
                throw new COMException(SFEx.Message);
            }
            catch (CommunicationException CEx)
            {
                throw new COMException(CEx.GetType().FullName + " " + MessageCom);
            }
            catch (TimeoutException TEx)
            {
                throw new COMException(TEx.GetType().FullName + " " + Message);
            }
            catch (Exception e)
            {
                throw new COMException(e.GetType().FullName + e.Message);
            }
        }

        public object AS_GetParams(string ProviderName, ref object OwnerData)
        {
            try
            {
                return com.AS_GetParams(ProviderName, ref OwnerData);
            }
            catch (FaultException SFEx)
            {
                throw new COMException(SFEx.Message);
            }
            catch (CommunicationException CEx)
            {
                throw new COMException(CEx.GetType().FullName + " " + MessageCom);
            }
            catch (TimeoutException TEx)
            {
                throw new COMException(TEx.GetType().FullName + " " + Message);
            }
            catch (Exception e)
            {
                throw new COMException(e.GetType().FullName + e.Message);
            }
        }

        public object AS_RowRequest(string ProviderName, object Row, int RequestType, ref object OwnerData)
        {
            try
            {
                return com.AS_RowRequest(ProviderName, Row, RequestType, ref OwnerData);
            }
            catch (FaultException SFEx)
            {
                throw new COMException(SFEx.Message);
            }
            catch (CommunicationException CEx)
            {
                throw new COMException(CEx.GetType().FullName + " " + MessageCom);
            }
            catch (TimeoutException TEx)
            {
                throw new COMException(TEx.GetType().FullName + " " + Message);
            }
            catch (Exception e)
            {
                throw new COMException(e.GetType().FullName + e.Message);
            }
        }

        public void AS_Execute(string ProviderName, string CommandText, ref object Params, ref object OwnerData)
        {
            try
            {
                com.AS_Execute(ProviderName, CommandText, ref Params, ref OwnerData);
            }
            catch (FaultException SFEx)
            {
                throw new COMException(SFEx.Message);
            }
            catch (CommunicationException CEx)
            {
                throw new COMException(CEx.GetType().FullName + " " + MessageCom);
            }
            catch (TimeoutException TEx)
            {
                throw new COMException(TEx.GetType().FullName + " " + Message);
            }
            catch (Exception e)
            {
                throw new COMException(e.GetType().FullName + e.Message);
            }
        }

        public int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError)
        {
            int iRetorno;
            object[] objParam;

            try
            {
                g_data_in = p_data_in;
                objParam = (object[])p_data_in;
                iRetorno = com.ProgramLogin(objParam, out objParam, out p_txtError);
                p_data_out = objParam;
                return iRetorno;
            }
            catch (FaultException FEx)
            {
                throw new COMException(FEx.Message);
            }
            catch (CommunicationException CEx)
            {
                p_data_out = 0;
                p_txtError = CEx.Message;
                return 0;
            }
            catch (TimeoutException TEx)
            {
                p_data_out = 0;
                p_txtError = TEx.Message;
                return 0;
            }
            catch (Exception ErrCatastrófico)
            {
                throw new COMException(ErrCatastrófico.Message);
            }
        }

        public int Generic(object pDataIN, out object pDataOUT)
        {
            object[] Param;
            if (pDataIN is System.DBNull)
            {
                Param = new object[1];
                Param[0] = "";
            }
            else
            {
                Param = (object[])pDataIN;
            }
            try
            {
                object[] oRetorno;
                int iRetorno = com.Generic(Param, out oRetorno);
                pDataOUT = oRetorno;
                return iRetorno;
            }
            catch (FaultException FEx)
            {
                throw new COMException(FEx.Message);
            }
            catch (CommunicationException CEx)
            {
                throw new COMException(CEx.GetType().FullName + Message);
            }
            catch (TimeoutException TEx)
            {
                throw new COMException(TEx.GetType().FullName + Message);
            }
            catch (Exception e)
            {
                throw new COMException(e.GetType().FullName + e.Message);
            }
        }

        public DateTime BuscarFechaServidor()
        {
            try
            {
                return com.BuscarFechaServidor();
            }
            catch (FaultException FEx)
            {
                throw new COMException(FEx.Message);
            }
            catch (CommunicationException CEx)
            {
                throw new COMException(CEx.GetType().FullName + "  " + Message);
            }
            catch (TimeoutException TEx)
            {
                throw new COMException(TEx.GetType().FullName + "  " + Message);
            }
            catch (Exception e)
            {
                throw new COMException(e.GetType().FullName + "  " + e.Message);
            }
        }


        public void ActualizarSalidas(string pStCodProg)
        {
            try
            {
                com.ActualizarSalidas(pStCodProg);
            }
            catch (FaultException FEx)
            {
                throw new COMException(FEx.Message);
            }
            catch (CommunicationException CEx)
            {
                throw new COMException(CEx.GetType().FullName + "  " + Message);
            }
            catch (TimeoutException TEx)
            {
                throw new COMException(TEx.GetType().FullName + "  " + Message);
            }
            catch (Exception e)
            {
                throw new COMException(e.GetType().FullName + "  " + e.Message);
            }
        }
        public void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT)
        {
            try
            {
                object[] oRetorno;
                com.BuscarPathProgramaArreglo((object[])pArrPrograma, pStParams, pStTipUsua, pStCodUsua, out oRetorno);
                pDataOUT = oRetorno;
            }
            catch (FaultException FEx)
            {
                throw new COMException(FEx.Message);
            }
            catch (CommunicationException CEx)
            {
                throw new COMException(CEx.GetType().FullName + "  " + Message);
            }
            catch (TimeoutException TEx)
            {
                throw new COMException(TEx.GetType().FullName + "  " + Message);
            }
            catch (Exception e)
            {
                throw new COMException(e.GetType().FullName + "  " + e.Message);
            }
        }
         public int GenerarRMT(object pDataIN)
        {
            try
            {
                object[] Param = (object[])pDataIN;
                return com.GenerarRMT(Param);
            }
            catch (FaultException FEx)
            {
                throw new COMException(FEx.Message);
            }
            catch (CommunicationException CEx)
            {
                throw new COMException(CEx.GetType().FullName + "  " + Message);
            }
            catch (TimeoutException TEx)
            {
                throw new COMException(TEx.GetType().FullName + "  " + Message);
            }
            catch (Exception e)
            {
                throw new COMException(e.GetType().FullName + "  " + e.Message);
            }
        }

         public void AsignaEmpresa(object pDataIN)
         {
             try
             {
                 object[] Param = (object[])pDataIN;
                 com.AsignaEmpresa(Param);
             }
             catch (FaultException FEx)
             {
                 throw new COMException(FEx.Message);
             }
             catch (CommunicationException CEx)
             {
                 throw new COMException(CEx.GetType().FullName + "  " + Message);
             }
             catch (TimeoutException TEx)
             {
                 throw new COMException(TEx.GetType().FullName + "  " + Message);
             }
             catch (Exception e)
             {
                 throw new COMException(e.GetType().FullName + "  " + e.Message);
             }
         }
         public int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError)
         {
             try
             {
                 object[] Param = (object[])pDataIN;
                 object[] outValue;

                 int iRetorno;
                 iRetorno = com.EjecutarSQL(Param, out outValue, out pStError);
                 pDataOUT = outValue;
                 return iRetorno;
             }
             catch (FaultException FEx)
             {
                 throw new COMException(FEx.Message);
             }
             catch (CommunicationException)
             {
                 InicializaServer();
                 object[] Param = (object[])pDataIN;
                 object[] outValue;

                 int iRetorno;
                 iRetorno = com.EjecutarSQL(Param, out outValue, out pStError);
                 pDataOUT = outValue;
                 return iRetorno;
             }
             catch (TimeoutException TEx)
             {
                 InicializaServer();
                 throw new COMException(TEx.GetType().FullName + "  " + Message);
             }
             catch (Exception e)
             {
                 throw new COMException(e.GetType().FullName + "  " + e.Message);
             }
         }

         public void Set_Appserver(string server, string port)
         {
             g_server = server;
             g_port = port;
             com = new KactusDiscovery.ServiceWrapper<IKNmPrenoWCF>(server,port).Channel;
         }
        private void OnChannelFaulted(object sender, EventArgs e)
        {
        }


        public void Dispose()
        {
            if (com != null)
            {
                if (((IClientChannel)com).State == CommunicationState.Faulted)
                {
                    ((IClientChannel)com).Abort();
                }
                else
                {
                    ((ICommunicationObject)com).Close();
                }
            }
        }
    }
    
}
