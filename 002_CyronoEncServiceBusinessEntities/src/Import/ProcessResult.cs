/*
 * Outcome of an import run: the per-file results, a list of failure log lines and an overall error
 * message. Each property reads and writes its backing field directly. None is initialized here, so
 * each stays null until a caller assigns it.
 */
using System.Collections.Generic;

namespace Cyrono.Enc.Service.BusinessEntities.Import
{
    public class ProcessResult
    {
        private List<ImportDatei> mDateien;
        public List<ImportDatei> ImportDateien
        {
            get
            {
                return mDateien;
            }
            set
            {
                mDateien = value;
            }
        }

        private List<string> mImportFailureLog;
        public List<string> ImportFailureLog
        {
            get
            {
                return mImportFailureLog;
            }
            set
            {
                mImportFailureLog = value;
            }
        }

        private string mErrorMessage;
        public string ErrorMessage
        {
            get
            {
                return mErrorMessage;
            }
            set
            {
                mErrorMessage = value;
            }
        }
    }
}
