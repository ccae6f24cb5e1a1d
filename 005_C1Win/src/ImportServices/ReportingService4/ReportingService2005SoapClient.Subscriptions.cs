/*
 * Wraps the report server's subscription and query operations so callers pass plain arguments
 * instead of request and response message objects. Each operation follows one path: a public
 * wrapper fills a request object and casts this to the ReportingService2005Soap interface to reach
 * an explicit implementation, which hands the message to base.Channel. The reply is then unpacked
 * into a ServerInfoHeader return value plus any out parameters. The event-based Async methods go
 * through ClientBase.InvokeAsync, which calls an OnBegin adapter with a packed object array, then
 * an OnEnd adapter that repacks the results, then an OnCompleted adapter that raises the matching
 * Completed event. Delegates for those adapters are cached in per-operation fields that are filled
 * on first use and shared by later calls on the same client.
 */
namespace C1.Win.ImportServices.ReportingService4
{
    using System.ComponentModel;
    using System;
    using System.Xml.Serialization;

    public partial class ReportingService2005SoapClient : System.ServiceModel.ClientBase<ReportingService2005Soap>, ReportingService2005Soap
    {
        /// <summary>
        /// Starts a SetSubscriptionProperties call without blocking. The returned IAsyncResult must
        /// later be passed to EndSetSubscriptionProperties on this same client to get the reply or
        /// the fault. Advanced browsability only hides the member from editor completion lists; it
        /// stays callable.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSubscriptionProperties(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string SubscriptionID, C1.Win.ImportServices.ReportingService4.ExtensionSettings ExtensionSettings, string Description, string EventType, string MatchData, C1.Win.ImportServices.ReportingService4.ParameterValue[] Parameters, System.AsyncCallback callback, object asyncState)
        {
            // All seven arguments are copied by reference into one request message. Nothing is
            // checked here, so null values are sent as they are.
            C1.Win.ImportServices.ReportingService4.SetSubscriptionPropertiesRequest inValue = new C1.Win.ImportServices.ReportingService4.SetSubscriptionPropertiesRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.SubscriptionID = SubscriptionID;
            inValue.ExtensionSettings = ExtensionSettings;
            inValue.Description = Description;
            inValue.EventType = EventType;
            inValue.MatchData = MatchData;
            inValue.Parameters = Parameters;
            // The cast is needed because the message-based BeginSetSubscriptionProperties is an
            // explicit interface implementation and cannot be reached through this directly.
            // Callback and asyncState pass straight through to the channel.
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginSetSubscriptionProperties(inValue, callback, asyncState);
        }

        /// <summary>
        /// Explicit implementation: the public EndSetSubscriptionProperties below takes the same
        /// single IAsyncResult parameter but returns a different type, so C# allows this version
        /// only as an explicit interface member.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.SetSubscriptionPropertiesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndSetSubscriptionProperties(System.IAsyncResult result)
        {
            return base.Channel.EndSetSubscriptionProperties(result);
        }
        
        /// <summary>
        /// Completes the call begun by BeginSetSubscriptionProperties and keeps only the
        /// ServerInfoHeader from the response. A fault from the server surfaces here as an
        /// exception from the channel, not in the Begin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndSetSubscriptionProperties(System.IAsyncResult result)
        {
            // Casting this to the interface selects the explicit member above, which returns the
            // whole response object. Without the cast the call would bind back to this same
            // method.
            C1.Win.ImportServices.ReportingService4.SetSubscriptionPropertiesResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndSetSubscriptionProperties(result);
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Adapter for InvokeAsync: unpacks the object array built by
        /// SetSubscriptionPropertiesAsync and starts the call. Indices 0 to 6 must match that
        /// array's order exactly. For example, Description sits at index 3 and EventType at 4;
        /// swapping them would send the wrong strings with no cast error, since both are strings.
        /// </summary>
        private System.IAsyncResult OnBeginSetSubscriptionProperties(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader = ((C1.Win.ImportServices.ReportingService4.BatchHeader)(inValues[0]));
            string SubscriptionID = ((string)(inValues[1]));
            C1.Win.ImportServices.ReportingService4.ExtensionSettings ExtensionSettings = ((C1.Win.ImportServices.ReportingService4.ExtensionSettings)(inValues[2]));
            string Description = ((string)(inValues[3]));
            string EventType = ((string)(inValues[4]));
            string MatchData = ((string)(inValues[5]));
            C1.Win.ImportServices.ReportingService4.ParameterValue[] Parameters = ((C1.Win.ImportServices.ReportingService4.ParameterValue[])(inValues[6]));
            return this.BeginSetSubscriptionProperties(BatchHeader, SubscriptionID, ExtensionSettings, Description, EventType, MatchData, Parameters, callback, asyncState);
        }
        
        /// <summary>
        /// End-step adapter for InvokeAsync: finishes the call and wraps the lone ServerInfoHeader
        /// as a one-element array, which InvokeAsync hands on as the Results of the completion
        /// arguments.
        /// </summary>
        private object[] OnEndSetSubscriptionProperties(System.IAsyncResult result)
        {
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndSetSubscriptionProperties(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Runs once InvokeAsync posts completion through the synchronization context captured when
        /// the call started. A caller that began on a thread with such a context, for example a
        /// Windows Forms UI thread, gets the event back on that thread.
        /// </summary>
        private void OnSetSubscriptionPropertiesCompleted(object state)
        {
            // With no handler attached, the results, including any error, are discarded; nothing
            // else observes them.
            if ((this.setSubscriptionPropertiesCompletedHandler != null))
            {
                // The state object is the InvokeAsyncCompletedEventArgs that InvokeAsync posted,
                // so the cast holds for every call routed through SetSubscriptionPropertiesAsync.
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                // Results, Error, Cancelled and UserState are forwarded unchanged. When the end
                // step threw, InvokeAsync delivers that exception in Error instead of throwing it
                // on this thread.
                this.setSubscriptionPropertiesCompletedHandler(this, new SetSubscriptionPropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Convenience overload that starts the call with a null userState, so its Completed event
        /// cannot be told apart from other concurrent calls by UserState.
        /// </summary>
        public void SetSubscriptionPropertiesAsync(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string SubscriptionID, C1.Win.ImportServices.ReportingService4.ExtensionSettings ExtensionSettings, string Description, string EventType, string MatchData, C1.Win.ImportServices.ReportingService4.ParameterValue[] Parameters)
        {
            this.SetSubscriptionPropertiesAsync(BatchHeader, SubscriptionID, ExtensionSettings, Description, EventType, MatchData, Parameters, null);
        }
        
        /// <summary>
        /// Event-based form: returns immediately, and the outcome arrives only through
        /// SetSubscriptionPropertiesCompleted. The userState is echoed back as UserState so a
        /// handler can match replies when several calls are in flight.
        /// </summary>
        public void SetSubscriptionPropertiesAsync(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string SubscriptionID, C1.Win.ImportServices.ReportingService4.ExtensionSettings ExtensionSettings, string Description, string EventType, string MatchData, C1.Win.ImportServices.ReportingService4.ParameterValue[] Parameters, object userState)
        {
            // The three adapter delegates are created on first use and kept in fields, so later
            // calls reuse the same instances instead of allocating new ones each time.
            if ((this.onBeginSetSubscriptionPropertiesDelegate == null))
            {
                this.onBeginSetSubscriptionPropertiesDelegate = new BeginOperationDelegate(this.OnBeginSetSubscriptionProperties);
            }
            if ((this.onEndSetSubscriptionPropertiesDelegate == null))
            {
                this.onEndSetSubscriptionPropertiesDelegate = new EndOperationDelegate(this.OnEndSetSubscriptionProperties);
            }
            if ((this.onSetSubscriptionPropertiesCompletedDelegate == null))
            {
                // SendOrPostCallback is the shape InvokeAsync needs for the completion step it
                // posts back to the caller's context.
                this.onSetSubscriptionPropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSubscriptionPropertiesCompleted);
            }
            // The order of this array defines the index contract read by
            // OnBeginSetSubscriptionProperties: BatchHeader at 0 through Parameters at 6.
            base.InvokeAsync(this.onBeginSetSubscriptionPropertiesDelegate, new object[] {
                        BatchHeader,
                        SubscriptionID,
                        ExtensionSettings,
                        Description,
                        EventType,
                        MatchData,
                        Parameters}, this.onEndSetSubscriptionPropertiesDelegate, this.onSetSubscriptionPropertiesCompletedDelegate, userState);
        }

        /// <summary>
        /// Starts a GetSubscriptionProperties request with no userState. The properties come back
        /// only through GetSubscriptionPropertiesCompleted.
        /// </summary>
        public void GetSubscriptionPropertiesAsync(string SubscriptionID)
        {
            this.GetSubscriptionPropertiesAsync(SubscriptionID, null);
        }
        
        /// <summary>
        /// Same lazy delegate setup as the other Async methods. The single SubscriptionID goes at
        /// index 0, the only slot OnBeginGetSubscriptionProperties reads.
        /// </summary>
        public void GetSubscriptionPropertiesAsync(string SubscriptionID, object userState)
        {
            if ((this.onBeginGetSubscriptionPropertiesDelegate == null))
            {
                this.onBeginGetSubscriptionPropertiesDelegate = new BeginOperationDelegate(this.OnBeginGetSubscriptionProperties);
            }
            if ((this.onEndGetSubscriptionPropertiesDelegate == null))
            {
                this.onEndGetSubscriptionPropertiesDelegate = new EndOperationDelegate(this.OnEndGetSubscriptionProperties);
            }
            if ((this.onGetSubscriptionPropertiesCompletedDelegate == null))
            {
                this.onGetSubscriptionPropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSubscriptionPropertiesCompleted);
            }
            // The completion will carry a nine-element Results array built by
            // OnEndGetSubscriptionProperties, with the ServerInfoHeader last, at index 8.
            base.InvokeAsync(this.onBeginGetSubscriptionPropertiesDelegate, new object[] {
                        SubscriptionID}, this.onEndGetSubscriptionPropertiesDelegate, this.onGetSubscriptionPropertiesCompletedDelegate, userState);
        }

        /// <summary>
        /// Data-driven counterpart of GetSubscriptionPropertiesAsync, started with a null
        /// userState.
        /// </summary>
        public void GetDataDrivenSubscriptionPropertiesAsync(string DataDrivenSubscriptionID)
        {
            this.GetDataDrivenSubscriptionPropertiesAsync(DataDrivenSubscriptionID, null);
        }
        
        /// <summary>
        /// Packs only DataDrivenSubscriptionID. The reply arrives through
        /// GetDataDrivenSubscriptionPropertiesCompleted with a ten-element Results array whose last
        /// slot, index 9, holds the ServerInfoHeader.
        /// </summary>
        public void GetDataDrivenSubscriptionPropertiesAsync(string DataDrivenSubscriptionID, object userState)
        {
            if ((this.onBeginGetDataDrivenSubscriptionPropertiesDelegate == null))
            {
                this.onBeginGetDataDrivenSubscriptionPropertiesDelegate = new BeginOperationDelegate(this.OnBeginGetDataDrivenSubscriptionProperties);
            }
            if ((this.onEndGetDataDrivenSubscriptionPropertiesDelegate == null))
            {
                this.onEndGetDataDrivenSubscriptionPropertiesDelegate = new EndOperationDelegate(this.OnEndGetDataDrivenSubscriptionProperties);
            }
            if ((this.onGetDataDrivenSubscriptionPropertiesCompletedDelegate == null))
            {
                this.onGetDataDrivenSubscriptionPropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDataDrivenSubscriptionPropertiesCompleted);
            }
            base.InvokeAsync(this.onBeginGetDataDrivenSubscriptionPropertiesDelegate, new object[] {
                        DataDrivenSubscriptionID}, this.onEndGetDataDrivenSubscriptionPropertiesDelegate, this.onGetDataDrivenSubscriptionPropertiesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Blocking call: fills a SetDataDrivenSubscriptionPropertiesRequest, waits for the
        /// server's reply and returns only its ServerInfoHeader. Unlike the standard subscription
        /// setter, it also sends a DataRetrievalPlan, and its Parameters are
        /// ParameterValueOrFieldReference items rather than plain ParameterValue items.
        /// </summary>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader SetDataDrivenSubscriptionProperties(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string DataDrivenSubscriptionID, C1.Win.ImportServices.ReportingService4.ExtensionSettings ExtensionSettings, C1.Win.ImportServices.ReportingService4.DataRetrievalPlan DataRetrievalPlan, string Description, string EventType, string MatchData, C1.Win.ImportServices.ReportingService4.ParameterValueOrFieldReference[] Parameters)
        {
            C1.Win.ImportServices.ReportingService4.SetDataDrivenSubscriptionPropertiesRequest inValue = new C1.Win.ImportServices.ReportingService4.SetDataDrivenSubscriptionPropertiesRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.DataDrivenSubscriptionID = DataDrivenSubscriptionID;
            inValue.ExtensionSettings = ExtensionSettings;
            inValue.DataRetrievalPlan = DataRetrievalPlan;
            inValue.Description = Description;
            inValue.EventType = EventType;
            inValue.MatchData = MatchData;
            inValue.Parameters = Parameters;
            // Any fault or communication failure from the channel propagates from here as an
            // exception, so nothing is returned in that case.
            C1.Win.ImportServices.ReportingService4.SetDataDrivenSubscriptionPropertiesResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).SetDataDrivenSubscriptionProperties(inValue);
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Explicit member that passes the whole request message to the channel; the public
        /// wrappers reach it only through an interface cast.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.SetDataDrivenSubscriptionPropertiesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.SetDataDrivenSubscriptionProperties(C1.Win.ImportServices.ReportingService4.SetDataDrivenSubscriptionPropertiesRequest request)
        {
            return base.Channel.SetDataDrivenSubscriptionProperties(request);
        }

        /// <summary>
        /// Message-level begin step. Callback and asyncState are handed to the channel untouched,
        /// so the callback receives an IAsyncResult whose AsyncState is the caller's asyncState.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginSetDataDrivenSubscriptionProperties(C1.Win.ImportServices.ReportingService4.SetDataDrivenSubscriptionPropertiesRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginSetDataDrivenSubscriptionProperties(request, callback, asyncState);
        }

        /// <summary>
        /// Asynchronous form of SetDataDrivenSubscriptionProperties. It builds the same request as
        /// the blocking version, so the two must be kept in step if a request field is added.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetDataDrivenSubscriptionProperties(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string DataDrivenSubscriptionID, C1.Win.ImportServices.ReportingService4.ExtensionSettings ExtensionSettings, C1.Win.ImportServices.ReportingService4.DataRetrievalPlan DataRetrievalPlan, string Description, string EventType, string MatchData, C1.Win.ImportServices.ReportingService4.ParameterValueOrFieldReference[] Parameters, System.AsyncCallback callback, object asyncState)
        {
            C1.Win.ImportServices.ReportingService4.SetDataDrivenSubscriptionPropertiesRequest inValue = new C1.Win.ImportServices.ReportingService4.SetDataDrivenSubscriptionPropertiesRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.DataDrivenSubscriptionID = DataDrivenSubscriptionID;
            inValue.ExtensionSettings = ExtensionSettings;
            inValue.DataRetrievalPlan = DataRetrievalPlan;
            inValue.Description = Description;
            inValue.EventType = EventType;
            inValue.MatchData = MatchData;
            inValue.Parameters = Parameters;
            // Explicit interface members are not visible through this, hence the cast to reach the
            // message-based Begin method.
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginSetDataDrivenSubscriptionProperties(inValue, callback, asyncState);
        }

        /// <summary>
        /// Explicit End member; returns the full response message for the public End wrapper below
        /// to unpack.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.SetDataDrivenSubscriptionPropertiesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndSetDataDrivenSubscriptionProperties(System.IAsyncResult result)
        {
            return base.Channel.EndSetDataDrivenSubscriptionProperties(result);
        }

        /// <summary>
        /// Finishes a call begun with BeginSetDataDrivenSubscriptionProperties and returns just the
        /// ServerInfoHeader. It must be given the IAsyncResult from that Begin call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndSetDataDrivenSubscriptionProperties(System.IAsyncResult result)
        {
            C1.Win.ImportServices.ReportingService4.SetDataDrivenSubscriptionPropertiesResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndSetDataDrivenSubscriptionProperties(result);
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// InvokeAsync adapter for the data-driven set call. Because DataRetrievalPlan sits at
        /// index 3, every later argument is one slot higher than in
        /// OnBeginSetSubscriptionProperties: Description is 4, EventType 5, MatchData 6 and
        /// Parameters 7.
        /// </summary>
        private System.IAsyncResult OnBeginSetDataDrivenSubscriptionProperties(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader = ((C1.Win.ImportServices.ReportingService4.BatchHeader)(inValues[0]));
            string DataDrivenSubscriptionID = ((string)(inValues[1]));
            C1.Win.ImportServices.ReportingService4.ExtensionSettings ExtensionSettings = ((C1.Win.ImportServices.ReportingService4.ExtensionSettings)(inValues[2]));
            C1.Win.ImportServices.ReportingService4.DataRetrievalPlan DataRetrievalPlan = ((C1.Win.ImportServices.ReportingService4.DataRetrievalPlan)(inValues[3]));
            string Description = ((string)(inValues[4]));
            string EventType = ((string)(inValues[5]));
            string MatchData = ((string)(inValues[6]));
            C1.Win.ImportServices.ReportingService4.ParameterValueOrFieldReference[] Parameters = ((C1.Win.ImportServices.ReportingService4.ParameterValueOrFieldReference[])(inValues[7]));
            return this.BeginSetDataDrivenSubscriptionProperties(BatchHeader, DataDrivenSubscriptionID, ExtensionSettings, DataRetrievalPlan, Description, EventType, MatchData, Parameters, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the ServerInfoHeader as the sole element of Results for
        /// SetDataDrivenSubscriptionPropertiesCompleted.
        /// </summary>
        private object[] OnEndSetDataDrivenSubscriptionProperties(System.IAsyncResult result)
        {
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndSetDataDrivenSubscriptionProperties(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Posted back by InvokeAsync after the end step. It raises
        /// SetDataDrivenSubscriptionPropertiesCompleted only when a handler is attached; otherwise
        /// the outcome is dropped.
        /// </summary>
        private void OnSetDataDrivenSubscriptionPropertiesCompleted(object state)
        {
            if ((this.setDataDrivenSubscriptionPropertiesCompletedHandler != null))
            {
                // Wraps the posted InvokeAsyncCompletedEventArgs in the operation-specific args
                // type, passing Results, Error, Cancelled and UserState through as received.
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.setDataDrivenSubscriptionPropertiesCompletedHandler(this, new SetDataDrivenSubscriptionPropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the data-driven set call with a null userState.
        /// </summary>
        public void SetDataDrivenSubscriptionPropertiesAsync(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string DataDrivenSubscriptionID, C1.Win.ImportServices.ReportingService4.ExtensionSettings ExtensionSettings, C1.Win.ImportServices.ReportingService4.DataRetrievalPlan DataRetrievalPlan, string Description, string EventType, string MatchData, C1.Win.ImportServices.ReportingService4.ParameterValueOrFieldReference[] Parameters)
        {
            this.SetDataDrivenSubscriptionPropertiesAsync(BatchHeader, DataDrivenSubscriptionID, ExtensionSettings, DataRetrievalPlan, Description, EventType, MatchData, Parameters, null);
        }
        
        /// <summary>
        /// Event-based data-driven set: returns at once and reports through
        /// SetDataDrivenSubscriptionPropertiesCompleted, echoing userState as UserState.
        /// </summary>
        public void SetDataDrivenSubscriptionPropertiesAsync(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string DataDrivenSubscriptionID, C1.Win.ImportServices.ReportingService4.ExtensionSettings ExtensionSettings, C1.Win.ImportServices.ReportingService4.DataRetrievalPlan DataRetrievalPlan, string Description, string EventType, string MatchData, C1.Win.ImportServices.ReportingService4.ParameterValueOrFieldReference[] Parameters, object userState)
        {
            if ((this.onBeginSetDataDrivenSubscriptionPropertiesDelegate == null))
            {
                this.onBeginSetDataDrivenSubscriptionPropertiesDelegate = new BeginOperationDelegate(this.OnBeginSetDataDrivenSubscriptionProperties);
            }
            if ((this.onEndSetDataDrivenSubscriptionPropertiesDelegate == null))
            {
                this.onEndSetDataDrivenSubscriptionPropertiesDelegate = new EndOperationDelegate(this.OnEndSetDataDrivenSubscriptionProperties);
            }
            if ((this.onSetDataDrivenSubscriptionPropertiesCompletedDelegate == null))
            {
                this.onSetDataDrivenSubscriptionPropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetDataDrivenSubscriptionPropertiesCompleted);
            }
            // Eight-slot array whose order OnBeginSetDataDrivenSubscriptionProperties depends on.
            // Inserting or moving an argument here requires the same change in that adapter's
            // indices.
            base.InvokeAsync(this.onBeginSetDataDrivenSubscriptionPropertiesDelegate, new object[] {
                        BatchHeader,
                        DataDrivenSubscriptionID,
                        ExtensionSettings,
                        DataRetrievalPlan,
                        Description,
                        EventType,
                        MatchData,
                        Parameters}, this.onEndSetDataDrivenSubscriptionPropertiesDelegate, this.onSetDataDrivenSubscriptionPropertiesCompletedDelegate, userState);
        }

        /// <summary>
        /// Explicit member for the read call. The returned response holds every subscription
        /// property, which the public wrappers spread into out parameters.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.GetSubscriptionPropertiesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.GetSubscriptionProperties(C1.Win.ImportServices.ReportingService4.GetSubscriptionPropertiesRequest request)
        {
            return base.Channel.GetSubscriptionProperties(request);
        }
        
        /// <summary>
        /// Blocking read of one subscription: sends only SubscriptionID, then copies eight response
        /// fields into out parameters and returns the ServerInfoHeader. If the channel throws, the
        /// exception leaves before any out parameter is assigned, so callers must not rely on those
        /// values after a failure.
        /// </summary>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader GetSubscriptionProperties(string SubscriptionID, out string Owner, out C1.Win.ImportServices.ReportingService4.ExtensionSettings ExtensionSettings, out string Description, out C1.Win.ImportServices.ReportingService4.ActiveState Active, out string Status, out string EventType, out string MatchData, out C1.Win.ImportServices.ReportingService4.ParameterValue[] Parameters)
        {
            C1.Win.ImportServices.ReportingService4.GetSubscriptionPropertiesRequest inValue = new C1.Win.ImportServices.ReportingService4.GetSubscriptionPropertiesRequest();
            inValue.SubscriptionID = SubscriptionID;
            // The interface cast reaches the explicit member above; the result is the whole
            // response message.
            C1.Win.ImportServices.ReportingService4.GetSubscriptionPropertiesResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).GetSubscriptionProperties(inValue);
            // Values are copied with no conversion or null check, so a null field in the response
            // reaches the caller as null.
            Owner = retVal.Owner;
            ExtensionSettings = retVal.ExtensionSettings;
            Description = retVal.Description;
            Active = retVal.Active;
            Status = retVal.Status;
            EventType = retVal.EventType;
            MatchData = retVal.MatchData;
            Parameters = retVal.Parameters;
            return retVal.ServerInfoHeader;
        }

        /// <summary>
        /// Message-level begin for the read call, passing callback and asyncState straight to the
        /// channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginGetSubscriptionProperties(C1.Win.ImportServices.ReportingService4.GetSubscriptionPropertiesRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetSubscriptionProperties(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts a non-blocking read of one subscription. Pair it with
        /// EndGetSubscriptionProperties on this client to get the values.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSubscriptionProperties(string SubscriptionID, System.AsyncCallback callback, object asyncState)
        {
            C1.Win.ImportServices.ReportingService4.GetSubscriptionPropertiesRequest inValue = new C1.Win.ImportServices.ReportingService4.GetSubscriptionPropertiesRequest();
            inValue.SubscriptionID = SubscriptionID;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginGetSubscriptionProperties(inValue, callback, asyncState);
        }

        /// <summary>
        /// Explicit End returning the full response; the public End below spreads it into out
        /// parameters.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.GetSubscriptionPropertiesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndGetSubscriptionProperties(System.IAsyncResult result)
        {
            return base.Channel.EndGetSubscriptionProperties(result);
        }
        
        /// <summary>
        /// Completes the read begun by BeginGetSubscriptionProperties. It sets the same eight out
        /// parameters as the blocking GetSubscriptionProperties and returns the ServerInfoHeader; a
        /// server fault is thrown here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndGetSubscriptionProperties(System.IAsyncResult result, out string Owner, out C1.Win.ImportServices.ReportingService4.ExtensionSettings ExtensionSettings, out string Description, out C1.Win.ImportServices.ReportingService4.ActiveState Active, out string Status, out string EventType, out string MatchData, out C1.Win.ImportServices.ReportingService4.ParameterValue[] Parameters)
        {
            C1.Win.ImportServices.ReportingService4.GetSubscriptionPropertiesResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndGetSubscriptionProperties(result);
            Owner = retVal.Owner;
            ExtensionSettings = retVal.ExtensionSettings;
            Description = retVal.Description;
            Active = retVal.Active;
            Status = retVal.Status;
            EventType = retVal.EventType;
            MatchData = retVal.MatchData;
            Parameters = retVal.Parameters;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// InvokeAsync adapter: the request array holds only SubscriptionID, at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetSubscriptionProperties(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string SubscriptionID = ((string)(inValues[0]));
            return this.BeginGetSubscriptionProperties(SubscriptionID, callback, asyncState);
        }
        
        /// <summary>
        /// InvokeAsync end adapter that turns out parameters into a Results array. The order is
        /// fixed: Owner 0, ExtensionSettings 1, Description 2, Active 3, Status 4, EventType 5,
        /// MatchData 6, Parameters 7 and the ServerInfoHeader 8. Anything reading Results by index
        /// relies on this order.
        /// </summary>
        private object[] OnEndGetSubscriptionProperties(System.IAsyncResult result)
        {
            // GetDefaultValueForInitialization yields the type's default value, giving each local
            // a starting value. The End call below assigns all of them through out before they are
            // read.
            string Owner = this.GetDefaultValueForInitialization<string>();
            C1.Win.ImportServices.ReportingService4.ExtensionSettings ExtensionSettings = this.GetDefaultValueForInitialization<C1.Win.ImportServices.ReportingService4.ExtensionSettings>();
            string Description = this.GetDefaultValueForInitialization<string>();
            C1.Win.ImportServices.ReportingService4.ActiveState Active = this.GetDefaultValueForInitialization<C1.Win.ImportServices.ReportingService4.ActiveState>();
            string Status = this.GetDefaultValueForInitialization<string>();
            string EventType = this.GetDefaultValueForInitialization<string>();
            string MatchData = this.GetDefaultValueForInitialization<string>();
            C1.Win.ImportServices.ReportingService4.ParameterValue[] Parameters = this.GetDefaultValueForInitialization<C1.Win.ImportServices.ReportingService4.ParameterValue[]>();
            // If the End call throws, no array is built; InvokeAsync then reports the exception
            // through Error in the completed event.
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndGetSubscriptionProperties(result, out Owner, out ExtensionSettings, out Description, out Active, out Status, out EventType, out MatchData, out Parameters);
            return new object[] {
                    Owner,
                    ExtensionSettings,
                    Description,
                    Active,
                    Status,
                    EventType,
                    MatchData,
                    Parameters,
                    retVal};
        }
        
        /// <summary>
        /// Raises GetSubscriptionPropertiesCompleted on the posted context with the nine-element
        /// Results array, or the error, when a handler exists.
        /// </summary>
        private void OnGetSubscriptionPropertiesCompleted(object state)
        {
            if ((this.getSubscriptionPropertiesCompletedHandler != null))
            {
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.getSubscriptionPropertiesCompletedHandler(this, new GetSubscriptionPropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Explicit member for the data-driven read. Its response includes the DataRetrievalPlan in
        /// addition to the standard subscription fields.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.GetDataDrivenSubscriptionPropertiesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.GetDataDrivenSubscriptionProperties(C1.Win.ImportServices.ReportingService4.GetDataDrivenSubscriptionPropertiesRequest request)
        {
            return base.Channel.GetDataDrivenSubscriptionProperties(request);
        }
        
        /// <summary>
        /// Blocking read of a data-driven subscription. It has the same shape as
        /// GetSubscriptionProperties except for the extra DataRetrievalPlan out parameter and
        /// Parameters typed as ParameterValueOrFieldReference, giving nine out values plus the
        /// returned ServerInfoHeader.
        /// </summary>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader GetDataDrivenSubscriptionProperties(string DataDrivenSubscriptionID, out string Owner, out C1.Win.ImportServices.ReportingService4.ExtensionSettings ExtensionSettings, out C1.Win.ImportServices.ReportingService4.DataRetrievalPlan DataRetrievalPlan, out string Description, out C1.Win.ImportServices.ReportingService4.ActiveState Active, out string Status, out string EventType, out string MatchData, out C1.Win.ImportServices.ReportingService4.ParameterValueOrFieldReference[] Parameters)
        {
            C1.Win.ImportServices.ReportingService4.GetDataDrivenSubscriptionPropertiesRequest inValue = new C1.Win.ImportServices.ReportingService4.GetDataDrivenSubscriptionPropertiesRequest();
            inValue.DataDrivenSubscriptionID = DataDrivenSubscriptionID;
            // A channel exception leaves here before any out parameter is set.
            C1.Win.ImportServices.ReportingService4.GetDataDrivenSubscriptionPropertiesResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).GetDataDrivenSubscriptionProperties(inValue);
            Owner = retVal.Owner;
            ExtensionSettings = retVal.ExtensionSettings;
            DataRetrievalPlan = retVal.DataRetrievalPlan;
            Description = retVal.Description;
            Active = retVal.Active;
            Status = retVal.Status;
            EventType = retVal.EventType;
            MatchData = retVal.MatchData;
            Parameters = retVal.Parameters;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Message-level begin for the data-driven read; callback and asyncState go to the channel
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginGetDataDrivenSubscriptionProperties(C1.Win.ImportServices.ReportingService4.GetDataDrivenSubscriptionPropertiesRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginGetDataDrivenSubscriptionProperties(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts the data-driven read without blocking; complete it with
        /// EndGetDataDrivenSubscriptionProperties on this client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetDataDrivenSubscriptionProperties(string DataDrivenSubscriptionID, System.AsyncCallback callback, object asyncState)
        {
            C1.Win.ImportServices.ReportingService4.GetDataDrivenSubscriptionPropertiesRequest inValue = new C1.Win.ImportServices.ReportingService4.GetDataDrivenSubscriptionPropertiesRequest();
            inValue.DataDrivenSubscriptionID = DataDrivenSubscriptionID;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginGetDataDrivenSubscriptionProperties(inValue, callback, asyncState);
        }

        /// <summary>
        /// Explicit End returning the full data-driven response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.GetDataDrivenSubscriptionPropertiesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndGetDataDrivenSubscriptionProperties(System.IAsyncResult result)
        {
            return base.Channel.EndGetDataDrivenSubscriptionProperties(result);
        }
        
        /// <summary>
        /// Completes the data-driven read, copying nine response fields into out parameters in the
        /// same way as the blocking form; faults surface here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndGetDataDrivenSubscriptionProperties(System.IAsyncResult result, out string Owner, out C1.Win.ImportServices.ReportingService4.ExtensionSettings ExtensionSettings, out C1.Win.ImportServices.ReportingService4.DataRetrievalPlan DataRetrievalPlan, out string Description, out C1.Win.ImportServices.ReportingService4.ActiveState Active, out string Status, out string EventType, out string MatchData, out C1.Win.ImportServices.ReportingService4.ParameterValueOrFieldReference[] Parameters)
        {
            C1.Win.ImportServices.ReportingService4.GetDataDrivenSubscriptionPropertiesResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndGetDataDrivenSubscriptionProperties(result);
            Owner = retVal.Owner;
            ExtensionSettings = retVal.ExtensionSettings;
            DataRetrievalPlan = retVal.DataRetrievalPlan;
            Description = retVal.Description;
            Active = retVal.Active;
            Status = retVal.Status;
            EventType = retVal.EventType;
            MatchData = retVal.MatchData;
            Parameters = retVal.Parameters;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// InvokeAsync adapter: DataDrivenSubscriptionID is the only element, at index 0.
        /// </summary>
        private System.IAsyncResult OnBeginGetDataDrivenSubscriptionProperties(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            string DataDrivenSubscriptionID = ((string)(inValues[0]));
            return this.BeginGetDataDrivenSubscriptionProperties(DataDrivenSubscriptionID, callback, asyncState);
        }
        
        /// <summary>
        /// Repacks the out values into Results. DataRetrievalPlan at index 2 shifts Description to
        /// 3, Active to 4, Status to 5, EventType to 6, MatchData to 7 and Parameters to 8. That
        /// leaves the ServerInfoHeader at 9, one slot later than in OnEndGetSubscriptionProperties.
        /// </summary>
        private object[] OnEndGetDataDrivenSubscriptionProperties(System.IAsyncResult result)
        {
            // Defaults give every local a starting value; all of them are overwritten through out
            // by the End call.
            string Owner = this.GetDefaultValueForInitialization<string>();
            C1.Win.ImportServices.ReportingService4.ExtensionSettings ExtensionSettings = this.GetDefaultValueForInitialization<C1.Win.ImportServices.ReportingService4.ExtensionSettings>();
            C1.Win.ImportServices.ReportingService4.DataRetrievalPlan DataRetrievalPlan = this.GetDefaultValueForInitialization<C1.Win.ImportServices.ReportingService4.DataRetrievalPlan>();
            string Description = this.GetDefaultValueForInitialization<string>();
            C1.Win.ImportServices.ReportingService4.ActiveState Active = this.GetDefaultValueForInitialization<C1.Win.ImportServices.ReportingService4.ActiveState>();
            string Status = this.GetDefaultValueForInitialization<string>();
            string EventType = this.GetDefaultValueForInitialization<string>();
            string MatchData = this.GetDefaultValueForInitialization<string>();
            C1.Win.ImportServices.ReportingService4.ParameterValueOrFieldReference[] Parameters = this.GetDefaultValueForInitialization<C1.Win.ImportServices.ReportingService4.ParameterValueOrFieldReference[]>();
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndGetDataDrivenSubscriptionProperties(result, out Owner, out ExtensionSettings, out DataRetrievalPlan, out Description, out Active, out Status, out EventType, out MatchData, out Parameters);
            return new object[] {
                    Owner,
                    ExtensionSettings,
                    DataRetrievalPlan,
                    Description,
                    Active,
                    Status,
                    EventType,
                    MatchData,
                    Parameters,
                    retVal};
        }
        
        /// <summary>
        /// Raises GetDataDrivenSubscriptionPropertiesCompleted with the ten-element Results or the
        /// error, only when a handler is attached.
        /// </summary>
        private void OnGetDataDrivenSubscriptionPropertiesCompleted(object state)
        {
            if ((this.getDataDrivenSubscriptionPropertiesCompletedHandler != null))
            {
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.getDataDrivenSubscriptionPropertiesCompletedHandler(this, new GetDataDrivenSubscriptionPropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Explicit member that sends the delete request message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.DeleteSubscriptionResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.DeleteSubscription(C1.Win.ImportServices.ReportingService4.DeleteSubscriptionRequest request)
        {
            return base.Channel.DeleteSubscription(request);
        }
        
        /// <summary>
        /// Blocking delete of one subscription by ID. The reply carries only the ServerInfoHeader,
        /// which is returned. A failed delete surfaces as an exception from the channel, not as a
        /// return value.
        /// </summary>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader DeleteSubscription(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string SubscriptionID)
        {
            C1.Win.ImportServices.ReportingService4.DeleteSubscriptionRequest inValue = new C1.Win.ImportServices.ReportingService4.DeleteSubscriptionRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.SubscriptionID = SubscriptionID;
            C1.Win.ImportServices.ReportingService4.DeleteSubscriptionResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).DeleteSubscription(inValue);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Message-level begin for the delete call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginDeleteSubscription(C1.Win.ImportServices.ReportingService4.DeleteSubscriptionRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginDeleteSubscription(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts a non-blocking delete. BatchHeader and SubscriptionID go into the request exactly
        /// as in the blocking DeleteSubscription.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteSubscription(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string SubscriptionID, System.AsyncCallback callback, object asyncState)
        {
            C1.Win.ImportServices.ReportingService4.DeleteSubscriptionRequest inValue = new C1.Win.ImportServices.ReportingService4.DeleteSubscriptionRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.SubscriptionID = SubscriptionID;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginDeleteSubscription(inValue, callback, asyncState);
        }

        /// <summary>
        /// Explicit End returning the delete response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.DeleteSubscriptionResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndDeleteSubscription(System.IAsyncResult result)
        {
            return base.Channel.EndDeleteSubscription(result);
        }
        
        /// <summary>
        /// Finishes the delete begun by BeginDeleteSubscription and returns its ServerInfoHeader;
        /// any server fault is thrown here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndDeleteSubscription(System.IAsyncResult result)
        {
            C1.Win.ImportServices.ReportingService4.DeleteSubscriptionResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndDeleteSubscription(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// InvokeAsync adapter: BatchHeader at index 0 and SubscriptionID at 1, matching the array
        /// built in DeleteSubscriptionAsync.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteSubscription(object[] inValues, System.AsyncCallback callback, object asyncState)
        {
            C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader = ((C1.Win.ImportServices.ReportingService4.BatchHeader)(inValues[0]));
            string SubscriptionID = ((string)(inValues[1]));
            return this.BeginDeleteSubscription(BatchHeader, SubscriptionID, callback, asyncState);
        }
        
        /// <summary>
        /// Packs the ServerInfoHeader as the single element of Results for
        /// DeleteSubscriptionCompleted.
        /// </summary>
        private object[] OnEndDeleteSubscription(System.IAsyncResult result)
        {
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndDeleteSubscription(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises DeleteSubscriptionCompleted on the posted context when a handler is attached.
        /// Otherwise the outcome, including any error, is not reported anywhere.
        /// </summary>
        private void OnDeleteSubscriptionCompleted(object state)
        {
            if ((this.deleteSubscriptionCompletedHandler != null))
            {
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.deleteSubscriptionCompletedHandler(this, new DeleteSubscriptionCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Starts the delete with a null userState.
        /// </summary>
        public void DeleteSubscriptionAsync(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string SubscriptionID)
        {
            this.DeleteSubscriptionAsync(BatchHeader, SubscriptionID, null);
        }
        
        /// <summary>
        /// Event-based delete: returns at once, and the result or error arrives through
        /// DeleteSubscriptionCompleted with userState echoed as UserState.
        /// </summary>
        public void DeleteSubscriptionAsync(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string SubscriptionID, object userState)
        {
            if ((this.onBeginDeleteSubscriptionDelegate == null))
            {
                this.onBeginDeleteSubscriptionDelegate = new BeginOperationDelegate(this.OnBeginDeleteSubscription);
            }
            if ((this.onEndDeleteSubscriptionDelegate == null))
            {
                this.onEndDeleteSubscriptionDelegate = new EndOperationDelegate(this.OnEndDeleteSubscription);
            }
            if ((this.onDeleteSubscriptionCompletedDelegate == null))
            {
                this.onDeleteSubscriptionCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteSubscriptionCompleted);
            }
            // Two-slot array read by OnBeginDeleteSubscription. The delegates passed with it are
            // the ones made non-null just above.
            base.InvokeAsync(this.onBeginDeleteSubscriptionDelegate, new object[] {
                        BatchHeader,
                        SubscriptionID}, this.onEndDeleteSubscriptionDelegate, this.onDeleteSubscriptionCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit member that forwards the prepare-query request message to the channel.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.PrepareQueryResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.PrepareQuery(C1.Win.ImportServices.ReportingService4.PrepareQueryRequest request)
        {
            return base.Channel.PrepareQuery(request);
        }
        
        /// <summary>
        /// Blocking call that sends a data source and data set definition to the server. It returns
        /// three outputs through out parameters (DataSettings, the Changed flag and ParameterNames)
        /// and uses the reply's ServerInfoHeader as the return value.
        /// </summary>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader PrepareQuery(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, C1.Win.ImportServices.ReportingService4.DataSource DataSource, C1.Win.ImportServices.ReportingService4.DataSetDefinition DataSet, out C1.Win.ImportServices.ReportingService4.DataSetDefinition DataSettings, out bool Changed, out string[] ParameterNames)
        {
            C1.Win.ImportServices.ReportingService4.PrepareQueryRequest inValue = new C1.Win.ImportServices.ReportingService4.PrepareQueryRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.DataSource = DataSource;
            inValue.DataSet = DataSet;
            // A channel exception leaves here, before DataSettings, Changed or ParameterNames is
            // assigned.
            C1.Win.ImportServices.ReportingService4.PrepareQueryResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).PrepareQuery(inValue);
            DataSettings = retVal.DataSettings;
            // Changed is copied as the server reported it; this code does not compare DataSettings
            // with the DataSet that was sent.
            Changed = retVal.Changed;
            ParameterNames = retVal.ParameterNames;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Message-level begin for PrepareQuery; callback and asyncState go to the channel
        /// unchanged.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginPrepareQuery(C1.Win.ImportServices.ReportingService4.PrepareQueryRequest request, System.AsyncCallback callback, object asyncState)
        {
            return base.Channel.BeginPrepareQuery(request, callback, asyncState);
        }
        
        /// <summary>
        /// Starts PrepareQuery without blocking. The outputs are available only from
        /// EndPrepareQuery, called with the returned IAsyncResult.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPrepareQuery(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, C1.Win.ImportServices.ReportingService4.DataSource DataSource, C1.Win.ImportServices.ReportingService4.DataSetDefinition DataSet, System.AsyncCallback callback, object asyncState)
        {
            C1.Win.ImportServices.ReportingService4.PrepareQueryRequest inValue = new C1.Win.ImportServices.ReportingService4.PrepareQueryRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.DataSource = DataSource;
            inValue.DataSet = DataSet;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginPrepareQuery(inValue, callback, asyncState);
        }

        /// <summary>
        /// Explicit End returning the full PrepareQuery response for the public End below to
        /// unpack.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.PrepareQueryResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndPrepareQuery(System.IAsyncResult result)
        {
            return base.Channel.EndPrepareQuery(result);
        }
        
        /// <summary>
        /// Completes a PrepareQuery call begun on this client. It copies DataSettings, Changed and
        /// ParameterNames into out parameters and returns the ServerInfoHeader; a fault from the
        /// server is thrown here instead.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndPrepareQuery(System.IAsyncResult result, out C1.Win.ImportServices.ReportingService4.DataSetDefinition DataSettings, out bool Changed, out string[] ParameterNames)
        {
            C1.Win.ImportServices.ReportingService4.PrepareQueryResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndPrepareQuery(result);
            DataSettings = retVal.DataSettings;
            Changed = retVal.Changed;
            ParameterNames = retVal.ParameterNames;
            return retVal.ServerInfoHeader;
        }
    }
}
