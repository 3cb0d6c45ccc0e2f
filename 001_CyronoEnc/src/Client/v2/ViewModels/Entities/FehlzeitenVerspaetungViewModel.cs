/*
 * Wraps one student's absence record for editing: total and unexcused absence days, total and
 * unexcused absence hours, and late arrivals. Each setter writes straight into the model, keeps
 * the matching Specified flag in step with whether a value is present, and marks the view model
 * modified. Days and hours are each handled as a pair, so that whenever both values are set the
 * unexcused count is kept from exceeding the total. An offending entry triggers a modal error
 * message and the unexcused value is clamped to the total. The _messageThresholding flag, shared
 * by the four paired setters, blocks writes while that message is open.
 */
using Telerik.Windows.Controls;
using System.Windows.Threading;
using Cyrono.Enc.Client.v2.Implementation;
using Cyrono.Enc.Service.BusinessEntities.Common;
using System.Windows;
using Cyrono.Enc.Business;

namespace Cyrono.Enc.Client.v2.ViewModels.Entities
{
    public class FehlzeitenVerspaetungViewModel : EncViewModelBase
    {
        public FehlzeitenVerspaetungViewModel(FehlzeitenType fehlzeiten, SchuelerViewModel schueler)
        {
            this.SchuelerViewModel = schueler;
            Model = fehlzeiten;
        }

        /// <summary>
        /// True only while a modal error message is shown; the four paired setters return at once
        /// while it is set, so a value written during the message, for example by a binding, is
        /// dropped.
        /// </summary>
        private bool _messageThresholding;

        public SchuelerViewModel SchuelerViewModel { get; }

        public FehlzeitenType Model { get; }

        public short? FehltageGesamt
        {
            get => Model.FehltageGesamt;
            set
            {
                if (_messageThresholding)
                    return;

                // An unchanged value is ignored, so it raises no message and sets no modified
                // flag.
                if (Model.FehltageGesamt != value)
                {
                    Model.FehltageGesamt = value;
                    Model.FehltageGesamtSpecified = value.HasValue;

                    if (FehltageUnentschuldigt.HasValue)
                    {
                        // Example: unexcused is 4 and the total is changed to 3, so the model
                        // takes 3, the message appears, then unexcused is set to 3 through its own
                        // setter.
                        if (value.HasValue)
                        {
                            if (value.Value < FehltageUnentschuldigt.Value)
                            {
                                _messageThresholding = true;
                                DialogCoordinator.ShowModalMessageExternal(this, "Eingabefehler", "Die Anzahl an 'Fehltage Unentschuldigt' kann nicht größer sein als 'Fehltage Gesamt'");
                                // The flag is cleared before the clamp, otherwise the unexcused
                                // setter would return without writing.
                                _messageThresholding = false;
                                FehltageUnentschuldigt = value;
                            }
                        }
                        else
                        {
                            // Clearing the total also clears the unexcused days.
                            FehltageUnentschuldigt = null;
                        }
                    }
                    SetIsModified(nameof(FehltageGesamt));
                }
            }
        }

        public short? FehltageUnentschuldigt
        {
            get => Model.FehltageUnentschuldigt;
            set
            {
                if (_messageThresholding)
                    return;

                if (Model.FehltageUnentschuldigt != value)
                {
                    if(value.HasValue)
                    {
                        // Checked only when both values exist; with no total, any unexcused count
                        // is accepted. Example: with a total of 4, an entry of 6 shows the message
                        // and 4 is stored instead.
                        if (FehltageGesamt.HasValue && value.Value > FehltageGesamt.Value)
                        {
                            _messageThresholding = true;

                            DialogCoordinator.ShowModalMessageExternal(this, "Eingabefehler", "Die Anzahl an 'Fehltage Unentschuldigt' kann nicht größer sein als 'Fehltage Gesamt'");
                            // The value is replaced here rather than through a setter, so the
                            // still-set flag does not block this write.
                            value = FehltageGesamt;
                            _messageThresholding = false; 
                        }
                    }
                    
                    Model.FehltageUnentschuldigt = value;
                    Model.FehltageUnentschuldigtSpecified = value.HasValue;

                    SetIsModified(nameof(FehltageUnentschuldigt));
                }
            }
        }

        public short? FehlstundenGesamt
        {
            get => Model.FehlstundenGesamt;
            set
            {
                if (_messageThresholding)
                    return;

                if (Model.FehlstundenGesamt != value)
                {
                    Model.FehlstundenGesamt = value;
                    Model.FehlstundenGesamtSpecified = value.HasValue;
                    
                    // Same rule as for the days: a lower total pulls the unexcused hours down to
                    // it, and a cleared total clears them.
                    if (FehlstundenUnentschuldigt.HasValue)
                    {
                        if (value.HasValue)
                        {
                            if (value.Value < FehlstundenUnentschuldigt.Value)
                            {
                                _messageThresholding = true;
                                DialogCoordinator.ShowModalMessageExternal(this, "Eingabefehler", "Die Anzahl an 'Fehlstunden Unentschuldigt' kann nicht größer sein als 'Fehlstunden Gesamt'");
                                _messageThresholding = false;
                                FehlstundenUnentschuldigt = value;
                            }
                        }
                        else
                        {
                            FehlstundenUnentschuldigt = null;
                        }
                    }

                    SetIsModified(nameof(FehlstundenGesamt));
                }
            }
        }

        public short? FehlstundenUnentschuldigt
        {
            get => Model.FehlstundenUnentschuldigt;
            set
            {
                if (_messageThresholding)
                    return;

                if (Model.FehlstundenUnentschuldigt != value)
                {
                    if (value.HasValue)
                    {
                        // Same clamp as for the days: an entry above the total is replaced by the
                        // total after the message.
                        if (FehlstundenGesamt.HasValue && value.Value > FehlstundenGesamt.Value)
                        {
                            _messageThresholding = true;

                            DialogCoordinator.ShowModalMessageExternal(this, "Eingabefehler", "Die Anzahl an 'Fehlstunden Unentschuldigt' kann nicht größer sein als 'Fehlstunden Gesamt'");
                            value = FehlstundenGesamt;
                            _messageThresholding = false;
                        }
                    }

                    Model.FehlstundenUnentschuldigt = value;
                    Model.FehlstundenUnentschuldigtSpecified = value.HasValue;

                    SetIsModified(nameof(FehlstundenUnentschuldigt));
                }
            }
        }

        public short? AnzahlVerspaetungen
        {
            get => Model.Anzahlverspaetungen;
            set
            {
                // Late arrivals have no paired limit and are not blocked while a message is open.
                if (Model.Anzahlverspaetungen != value)
                {
                    Model.Anzahlverspaetungen = value;
                    Model.AnzahlverspaetungenSpecified = value.HasValue;

                    SetIsModified(nameof(AnzahlVerspaetungen));
                }
            }
        }
    }
}
