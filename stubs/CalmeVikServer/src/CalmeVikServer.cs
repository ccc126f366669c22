// Stand-in for the vendor's licence web service CalmeVikServer.asmx (methods Update and RegBook, with a
// Credentials header) and for the client proxy that the online updater generated from it. The service
// cannot be had, so this one refuses every request: Update answers "not alike" (Alike = -2) with state
// Stop, and RegBook answers state Stop. Only the members the callers use are here.
using System;

namespace CalmeVik.Windows.OnLineUpdate.CalmeVikClient
{
    public enum VerifiState { Normal, Overdue, Wait, Book, Stop, Anomalous, Other }

    public class Credentials
    {
        public string AccountID;
        public string PIN;
    }

    public class ClientInfo
    {
        public string SoftType, Name, Title, Adress, MailNo, Phone, IdentityNo, ID, BookID;
        public DateTime ValidDate;
        public VerifiState State;
    }

    public class CertificationInfo
    {
        public string SoftType, ArchivesID, ID, IdentityNo;
        public DateTime ValidDate;
        public VerifiState State;
    }

    public class VerificationInfo
    {
        public string KeyCode, ArchivesID;
        public VerifiState State;
        public DateTime ValidDate;
        public int Alike;
    }

    public class CalmeVikServer
    {
        /// <summary>Service address; empty: the caller takes it from its contact settings.</summary>
        public string Url = "";
        public Credentials CredentialsValue;

        public VerificationInfo Update(CertificationInfo info)
        {
            return Refuse(info.ArchivesID);
        }

        public VerificationInfo RegBook(ClientInfo info)
        {
            return Refuse(info.BookID);
        }

        static VerificationInfo Refuse(string archivesID)
        {
            VerificationInfo ver = new VerificationInfo();
            ver.ArchivesID = archivesID;
            ver.KeyCode = "";
            ver.State = VerifiState.Stop;
            ver.ValidDate = DateTime.Now.Date;
            ver.Alike = -2;
            return ver;
        }
    }
}
