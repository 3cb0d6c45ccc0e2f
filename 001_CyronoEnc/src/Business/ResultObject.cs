namespace Cyrono.Enc.Business
{
    /// <summary>
    /// Outcome of a load or save, with the text and title the client shows for it.
    /// </summary>
    public class ResultObject
    {
        public enum ResultStatus
        {
            Ok,
            Info,
            Error
        }

        public ResultStatus Status { get; private set; }

        public string MessageText { get; private set; }

        public string MessageTitle { get; private set; }

        public static ResultObject OK()
        {
            return new ResultObject { Status = ResultStatus.Ok };
        }

        public static ResultObject Info(string text)
        {
            return new ResultObject { Status = ResultStatus.Info, MessageText = text, MessageTitle = "Info" };
        }

        public static ResultObject Error(string text, string title = "Fehler")
        {
            return new ResultObject { Status = ResultStatus.Error, MessageText = text, MessageTitle = title };
        }
    }
}
