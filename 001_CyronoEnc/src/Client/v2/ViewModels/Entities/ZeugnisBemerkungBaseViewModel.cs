using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Service.BusinessEntities.Common;

namespace Cyrono.Enc.Client.v2.ViewModels.Entities
{
    /// <summary>
    /// A report remark of a student's list, taken from the remark catalogue.
    /// </summary>
    public abstract class ZeugnisBemerkungBaseViewModel : EncViewModelBase
    {
        protected ZeugnisBemerkungBaseViewModel(ZeugnisBemerkungenType model, SchuelerViewModel schueler)
        {
            Model = model;
        }

        public ZeugnisBemerkungenType Model { get; }
    }

    /// <summary>
    /// A general remark, found by ZeugnisBemerkungID.
    /// </summary>
    public class ZeugnisBemerkungViewModel : ZeugnisBemerkungBaseViewModel
    {
        public ZeugnisBemerkungViewModel(ZeugnisBemerkungenType model, SchuelerViewModel schueler) : base(model, schueler)
        {
        }
    }

    /// <summary>
    /// A remark of the school, found by ZeugnisBemerkungDerSchuleID.
    /// </summary>
    public class SchulZeugnisBemerkungViewModel : ZeugnisBemerkungBaseViewModel
    {
        public SchulZeugnisBemerkungViewModel(ZeugnisBemerkungenType model, SchuelerViewModel schueler) : base(model, schueler)
        {
        }
    }
}
