using System.Runtime.InteropServices;

namespace KNmPrenoBD
{
    [ComVisible(true)]
    [Guid("DF7DE0D6-82E2-4FF7-8234-ED8D893113D6")]
    public interface IKNmPreno
    {
        // Configurando el canal
        void Set_Appserver(string server,string port);
     

        // Programas
        int ProgramLogin(object p_data_in, out object p_data_out, out string p_txtError);

        
        int Generic(object pDataIN, out object pDataOUT);

        System.DateTime BuscarFechaServidor();

        void ActualizarSalidas(string pStCodProg);

        void BuscarPathProgramaArreglo(object pArrPrograma, string pStParams, string pStTipUsua, string pStCodUsua, out object pDataOUT);

        int GenerarRMT(object pDataIN);
        void AsignaEmpresa(object pDataIN);

        int EjecutarSQL(object pDataIN, out object pDataOUT, out string pStError);
    }
}
