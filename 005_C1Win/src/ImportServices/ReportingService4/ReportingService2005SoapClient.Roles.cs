/*
 * Wraps the report server's management SOAP operations in a client that offers three calling
 * styles for each one: a blocking call, a Begin/End pair, and an Async method that raises a
 * Completed event. Every style reduces to a call on the interface through `this`. That call is
 * explicitly implemented to hand a request message to the base class's Channel and return its
 * response message. The public overloads build the request from loose arguments and unpack the
 * response into a ServerInfoHeader return value plus out parameters. The event form caches three
 * delegates per operation in instance fields and runs the Begin/End pair through
 * ClientBase.InvokeAsync. That pair turns a positional object array back into arguments and
 * results.
 */
namespace C1.Win.ImportServices.ReportingService4 {
    public partial class ReportingService2005SoapClient : System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>, C1.Win.ImportServices.ReportingService4.ReportingService2005Soap {
        
        /// <summary>
        /// Starts FireEvent without blocking and reports through the OnFireEventCompleted callback.
        /// The three arguments are packed into an object array in the order BatchHeader, EventType,
        /// EventData. OnBeginFireEvent reads that array back by index, so its order must match.
        /// userState travels with the operation and comes back on the completion event args.
        /// </summary>
        public void FireEventAsync(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string EventType, string EventData, object userState) {
            // Each delegate is built once per client instance and kept in its field, so repeated
            // calls reuse the same delegate instead of allocating a new one each time.
            if ((this.onBeginFireEventDelegate == null)) {
                this.onBeginFireEventDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginFireEvent);
            }
            if ((this.onEndFireEventDelegate == null)) {
                this.onEndFireEventDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.EndOperationDelegate(this.OnEndFireEvent);
            }
            if ((this.onFireEventCompletedDelegate == null)) {
                this.onFireEventCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnFireEventCompleted);
            }
            // InvokeAsync calls the begin delegate with this array, then the end delegate when the
            // reply arrives. It then posts the SendOrPostCallback through the
            // SynchronizationContext that was current when this method ran. On a WinForms UI
            // thread, that puts the completion on the UI thread.
            base.InvokeAsync(this.onBeginFireEventDelegate, new object[] {
                        BatchHeader,
                        EventType,
                        EventData}, this.onEndFireEventDelegate, this.onFireEventCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Explicit interface member that passes the request message straight to the channel that
        /// ClientBase keeps. The public overloads below reach it only by casting `this` to the
        /// interface. EditorBrowsable Advanced hides it from IntelliSense unless advanced members
        /// are shown.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.ListTasksResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.ListTasks(C1.Win.ImportServices.ReportingService4.ListTasksRequest request) {
            return base.Channel.ListTasks(request);
        }
        
        /// <summary>
        /// Blocking form: builds a ListTasksRequest from the scope and waits for the reply. The
        /// task list comes back through the out parameter and the response's ServerInfoHeader is
        /// returned. Communication or SOAP fault exceptions from the channel reach the caller
        /// directly, because nothing here catches them.
        /// </summary>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader ListTasks(C1.Win.ImportServices.ReportingService4.SecurityScopeEnum SecurityScope, out C1.Win.ImportServices.ReportingService4.Task[] Tasks) {
            C1.Win.ImportServices.ReportingService4.ListTasksRequest inValue = new C1.Win.ImportServices.ReportingService4.ListTasksRequest();
            inValue.SecurityScope = SecurityScope;
            // The cast is needed because the interface member is implemented explicitly; without
            // it the call would bind to nothing, since no public overload takes a request message.
            C1.Win.ImportServices.ReportingService4.ListTasksResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).ListTasks(inValue);
            // The out array is the one held by the response object. If the reply carries no tasks
            // element, the caller gets whatever the response field holds, possibly null, not an
            // empty array.
            Tasks = retVal.Tasks;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the channel's asynchronous ListTasks with a ready-made request; callback and
        /// asyncState are passed through untouched.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginListTasks(C1.Win.ImportServices.ReportingService4.ListTasksRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListTasks(request, callback, asyncState);
        }
        
        /// <summary>
        /// Public Begin form: wraps the scope in a request and starts the call. The returned
        /// IAsyncResult must later be handed to EndListTasks to get the tasks or the exception.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListTasks(C1.Win.ImportServices.ReportingService4.SecurityScopeEnum SecurityScope, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.ListTasksRequest inValue = new C1.Win.ImportServices.ReportingService4.ListTasksRequest();
            inValue.SecurityScope = SecurityScope;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginListTasks(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel call for a result from BeginListTasks and returns the whole
        /// response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.ListTasksResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndListTasks(System.IAsyncResult result) {
            return base.Channel.EndListTasks(result);
        }
        
        /// <summary>
        /// Public End form: blocks until the call started by BeginListTasks finishes, then splits
        /// the response the same way as the blocking ListTasks. A failed call throws here, not in
        /// Begin.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndListTasks(System.IAsyncResult result, out C1.Win.ImportServices.ReportingService4.Task[] Tasks) {
            C1.Win.ImportServices.ReportingService4.ListTasksResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndListTasks(result);
            Tasks = retVal.Tasks;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Begin delegate for InvokeAsync: index 0 of inValues holds the scope, boxed by
        /// ListTasksAsync, and is unboxed back to SecurityScopeEnum before the public Begin
        /// overload is called.
        /// </summary>
        private System.IAsyncResult OnBeginListTasks(object[] inValues, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.SecurityScopeEnum SecurityScope = ((C1.Win.ImportServices.ReportingService4.SecurityScopeEnum)(inValues[0]));
            return this.BeginListTasks(SecurityScope, callback, asyncState);
        }
        
        /// <summary>
        /// End delegate for InvokeAsync: finishes the call and flattens the out value and the
        /// return value into one array. That array becomes the Results of the completion args.
        /// </summary>
        private object[] OnEndListTasks(System.IAsyncResult result) {
            // GetDefaultValueForInitialization gives default(T), here null, only to give the
            // variable a value; the out argument on the next line replaces it.
            C1.Win.ImportServices.ReportingService4.Task[] Tasks = this.GetDefaultValueForInitialization<C1.Win.ImportServices.ReportingService4.Task[]>();
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndListTasks(result, out Tasks);
            // Order is fixed: index 0 is the task array, index 1 the ServerInfoHeader.
            // ListTasksCompletedEventArgs receives this array as Results, so swapping the entries
            // would hand each reader the other value.
            return new object[] {
                    Tasks,
                    retVal};
        }
        
        /// <summary>
        /// Completion callback posted by InvokeAsync. When no handler is attached the result is
        /// dropped silently, including any error the call produced.
        /// </summary>
        private void OnListTasksCompleted(object state) {
            if ((this.ListTasksCompleted != null)) {
                // InvokeAsync always passes its own InvokeAsyncCompletedEventArgs as the state
                // object. Results, Error, Cancelled and UserState are copied from it into the
                // operation-specific args type.
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListTasksCompleted(this, new ListTasksCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Same as the two-argument form with a null userState, so a handler cannot tell such calls
        /// apart by UserState.
        /// </summary>
        public void ListTasksAsync(C1.Win.ImportServices.ReportingService4.SecurityScopeEnum SecurityScope) {
            this.ListTasksAsync(SecurityScope, null);
        }
        
        /// <summary>
        /// Event-based ListTasks: caches the begin, end and completion delegates, then hands the
        /// scope to InvokeAsync. The answer arrives only through the ListTasksCompleted event.
        /// </summary>
        public void ListTasksAsync(C1.Win.ImportServices.ReportingService4.SecurityScopeEnum SecurityScope, object userState) {
            if ((this.onBeginListTasksDelegate == null)) {
                this.onBeginListTasksDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginListTasks);
            }
            if ((this.onEndListTasksDelegate == null)) {
                this.onEndListTasksDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.EndOperationDelegate(this.OnEndListTasks);
            }
            if ((this.onListTasksCompletedDelegate == null)) {
                this.onListTasksCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListTasksCompleted);
            }
            // The scope is boxed into a one-element array; OnBeginListTasks reads it back from
            // index 0.
            base.InvokeAsync(this.onBeginListTasksDelegate, new object[] {
                        SecurityScope}, this.onEndListTasksDelegate, this.onListTasksCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the ListRoles request message to the channel unchanged and returns the raw
        /// response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.ListRolesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.ListRoles(C1.Win.ImportServices.ReportingService4.ListRolesRequest request) {
            return base.Channel.ListRoles(request);
        }
        
        /// <summary>
        /// Blocking ListRoles: the scope is the only input. Roles come back through the out array
        /// and the response's ServerInfoHeader is the return value, just as in ListTasks.
        /// </summary>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader ListRoles(C1.Win.ImportServices.ReportingService4.SecurityScopeEnum SecurityScope, out C1.Win.ImportServices.ReportingService4.Role[] Roles) {
            C1.Win.ImportServices.ReportingService4.ListRolesRequest inValue = new C1.Win.ImportServices.ReportingService4.ListRolesRequest();
            inValue.SecurityScope = SecurityScope;
            // Runs through the explicit interface member, so the request goes out on the same
            // channel as every other call on this client.
            C1.Win.ImportServices.ReportingService4.ListRolesResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).ListRoles(inValue);
            Roles = retVal.Roles;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the channel's asynchronous ListRoles; the returned IAsyncResult belongs to the
        /// channel and must be finished with EndListRoles on this client.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginListRoles(C1.Win.ImportServices.ReportingService4.ListRolesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginListRoles(request, callback, asyncState);
        }
        
        /// <summary>
        /// Public Begin form for ListRoles; builds the request from the scope and starts it without
        /// waiting.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginListRoles(C1.Win.ImportServices.ReportingService4.SecurityScopeEnum SecurityScope, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.ListRolesRequest inValue = new C1.Win.ImportServices.ReportingService4.ListRolesRequest();
            inValue.SecurityScope = SecurityScope;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginListRoles(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Finishes the channel's asynchronous ListRoles and returns the response message, or
        /// throws the error the call ended with.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.ListRolesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndListRoles(System.IAsyncResult result) {
            return base.Channel.EndListRoles(result);
        }
        
        /// <summary>
        /// Public End form: splits the ListRoles response into the out role array and the returned
        /// ServerInfoHeader.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndListRoles(System.IAsyncResult result, out C1.Win.ImportServices.ReportingService4.Role[] Roles) {
            C1.Win.ImportServices.ReportingService4.ListRolesResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndListRoles(result);
            Roles = retVal.Roles;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Unpacks the boxed scope from index 0, placed there by ListRolesAsync, and starts the
        /// Begin form with InvokeAsync's callback and state.
        /// </summary>
        private System.IAsyncResult OnBeginListRoles(object[] inValues, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.SecurityScopeEnum SecurityScope = ((C1.Win.ImportServices.ReportingService4.SecurityScopeEnum)(inValues[0]));
            return this.BeginListRoles(SecurityScope, callback, asyncState);
        }
        
        /// <summary>
        /// Turns the End form's results into an array with Roles at index 0 and the
        /// ServerInfoHeader at index 1. ListRolesCompletedEventArgs reads them from those
        /// positions.
        /// </summary>
        private object[] OnEndListRoles(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportingService4.Role[] Roles = this.GetDefaultValueForInitialization<C1.Win.ImportServices.ReportingService4.Role[]>();
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndListRoles(result, out Roles);
            return new object[] {
                    Roles,
                    retVal};
        }
        
        /// <summary>
        /// Raises ListRolesCompleted with the results, error, cancel flag and user state from the
        /// InvokeAsync args; with no subscriber nothing happens.
        /// </summary>
        private void OnListRolesCompleted(object state) {
            if ((this.ListRolesCompleted != null)) {
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.ListRolesCompleted(this, new ListRolesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ListRolesAsync(C1.Win.ImportServices.ReportingService4.SecurityScopeEnum SecurityScope) {
            this.ListRolesAsync(SecurityScope, null);
        }
        
        /// <summary>
        /// Event-based ListRoles: the three cached delegates tie InvokeAsync to OnBeginListRoles,
        /// OnEndListRoles and OnListRolesCompleted.
        /// </summary>
        public void ListRolesAsync(C1.Win.ImportServices.ReportingService4.SecurityScopeEnum SecurityScope, object userState) {
            if ((this.onBeginListRolesDelegate == null)) {
                this.onBeginListRolesDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginListRoles);
            }
            if ((this.onEndListRolesDelegate == null)) {
                this.onEndListRolesDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.EndOperationDelegate(this.OnEndListRoles);
            }
            if ((this.onListRolesCompletedDelegate == null)) {
                this.onListRolesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnListRolesCompleted);
            }
            base.InvokeAsync(this.onBeginListRolesDelegate, new object[] {
                        SecurityScope}, this.onEndListRolesDelegate, this.onListRolesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the CreateRole request message to the channel and returns the response message
        /// as received.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.CreateRoleResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.CreateRole(C1.Win.ImportServices.ReportingService4.CreateRoleRequest request) {
            return base.Channel.CreateRole(request);
        }
        
        /// <summary>
        /// Blocking CreateRole: copies BatchHeader, Name, Description and Tasks into the request.
        /// Only the response's ServerInfoHeader comes back, so the role's details are known only
        /// from the inputs. Server faults, such as a rejected role, arrive here as exceptions.
        /// </summary>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader CreateRole(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string Name, string Description, C1.Win.ImportServices.ReportingService4.Task[] Tasks) {
            C1.Win.ImportServices.ReportingService4.CreateRoleRequest inValue = new C1.Win.ImportServices.ReportingService4.CreateRoleRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Name = Name;
            inValue.Description = Description;
            inValue.Tasks = Tasks;
            // Sends the filled request through the interface member; all four fields are set
            // before the call, and any left null are sent as null.
            C1.Win.ImportServices.ReportingService4.CreateRoleResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).CreateRole(inValue);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the channel's asynchronous CreateRole with a finished request message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginCreateRole(C1.Win.ImportServices.ReportingService4.CreateRoleRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateRole(request, callback, asyncState);
        }
        
        /// <summary>
        /// Public Begin form: fills the request from the same four values as the blocking form and
        /// starts it. Pair it with EndCreateRole to learn whether the role was created.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateRole(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string Name, string Description, C1.Win.ImportServices.ReportingService4.Task[] Tasks, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.CreateRoleRequest inValue = new C1.Win.ImportServices.ReportingService4.CreateRoleRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Name = Name;
            inValue.Description = Description;
            inValue.Tasks = Tasks;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginCreateRole(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel's CreateRole for a result from BeginCreateRole and returns the
        /// response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.CreateRoleResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndCreateRole(System.IAsyncResult result) {
            return base.Channel.EndCreateRole(result);
        }
        
        /// <summary>
        /// Public End form: CreateRole has no out values, so only the ServerInfoHeader is taken
        /// from the response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndCreateRole(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportingService4.CreateRoleResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndCreateRole(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Rebuilds the four arguments from the positional array built in CreateRoleAsync: 0
        /// BatchHeader, 1 Name, 2 Description, 3 Tasks. For example, CreateRoleAsync(h, "Reader",
        /// "text", t) gives {h, "Reader", "text", t}, and index 1 cast to string yields "Reader".
        /// </summary>
        private System.IAsyncResult OnBeginCreateRole(object[] inValues, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader = ((C1.Win.ImportServices.ReportingService4.BatchHeader)(inValues[0]));
            string Name = ((string)(inValues[1]));
            string Description = ((string)(inValues[2]));
            // The casts only hold if the array order matches CreateRoleAsync. Moving Description
            // before Name there would swap the two strings without any error, because both are
            // strings.
            C1.Win.ImportServices.ReportingService4.Task[] Tasks = ((C1.Win.ImportServices.ReportingService4.Task[])(inValues[3]));
            return this.BeginCreateRole(BatchHeader, Name, Description, Tasks, callback, asyncState);
        }
        
        /// <summary>
        /// Wraps the single ServerInfoHeader in a one-element array, which becomes Results[0] of
        /// the completion args.
        /// </summary>
        private object[] OnEndCreateRole(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndCreateRole(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises CreateRoleCompleted from the args InvokeAsync posted. Callers check Error there
        /// to see whether the server created the role.
        /// </summary>
        private void OnCreateRoleCompleted(object state) {
            if ((this.CreateRoleCompleted != null)) {
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.CreateRoleCompleted(this, new CreateRoleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Starts CreateRole with no user state; otherwise it is the same as the five-argument
        /// form.
        /// </summary>
        public void CreateRoleAsync(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string Name, string Description, C1.Win.ImportServices.ReportingService4.Task[] Tasks) {
            this.CreateRoleAsync(BatchHeader, Name, Description, Tasks, null);
        }
        
        /// <summary>
        /// Event-based CreateRole: creates the three delegates on first use, then queues the call
        /// with its four arguments and userState.
        /// </summary>
        public void CreateRoleAsync(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string Name, string Description, C1.Win.ImportServices.ReportingService4.Task[] Tasks, object userState) {
            if ((this.onBeginCreateRoleDelegate == null)) {
                this.onBeginCreateRoleDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginCreateRole);
            }
            if ((this.onEndCreateRoleDelegate == null)) {
                this.onEndCreateRoleDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.EndOperationDelegate(this.OnEndCreateRole);
            }
            if ((this.onCreateRoleCompletedDelegate == null)) {
                this.onCreateRoleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateRoleCompleted);
            }
            // Array order 0 BatchHeader, 1 Name, 2 Description, 3 Tasks must match the indexes
            // read in OnBeginCreateRole.
            base.InvokeAsync(this.onBeginCreateRoleDelegate, new object[] {
                        BatchHeader,
                        Name,
                        Description,
                        Tasks}, this.onEndCreateRoleDelegate, this.onCreateRoleCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the DeleteRole request message to the channel and returns its response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.DeleteRoleResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.DeleteRole(C1.Win.ImportServices.ReportingService4.DeleteRoleRequest request) {
            return base.Channel.DeleteRole(request);
        }
        
        /// <summary>
        /// Blocking DeleteRole: sends the batch header and the role name and returns only the
        /// response's ServerInfoHeader. An unknown name or a refused delete shows up as an
        /// exception from the channel.
        /// </summary>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader DeleteRole(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string Name) {
            C1.Win.ImportServices.ReportingService4.DeleteRoleRequest inValue = new C1.Win.ImportServices.ReportingService4.DeleteRoleRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Name = Name;
            C1.Win.ImportServices.ReportingService4.DeleteRoleResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).DeleteRole(inValue);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the channel's asynchronous DeleteRole with a ready-made request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginDeleteRole(C1.Win.ImportServices.ReportingService4.DeleteRoleRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginDeleteRole(request, callback, asyncState);
        }
        
        /// <summary>
        /// Public Begin form: puts BatchHeader and Name into a new request and starts it; finish
        /// with EndDeleteRole.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginDeleteRole(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string Name, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.DeleteRoleRequest inValue = new C1.Win.ImportServices.ReportingService4.DeleteRoleRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Name = Name;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginDeleteRole(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel's asynchronous DeleteRole and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.DeleteRoleResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndDeleteRole(System.IAsyncResult result) {
            return base.Channel.EndDeleteRole(result);
        }
        
        /// <summary>
        /// Public End form: takes only the ServerInfoHeader from the DeleteRole response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndDeleteRole(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportingService4.DeleteRoleResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndDeleteRole(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Reads BatchHeader from index 0 and Name from index 1 of the array that DeleteRoleAsync
        /// built, then starts the Begin form.
        /// </summary>
        private System.IAsyncResult OnBeginDeleteRole(object[] inValues, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader = ((C1.Win.ImportServices.ReportingService4.BatchHeader)(inValues[0]));
            string Name = ((string)(inValues[1]));
            return this.BeginDeleteRole(BatchHeader, Name, callback, asyncState);
        }
        
        /// <summary>
        /// Returns the ServerInfoHeader as the only entry, so it is Results[0] for
        /// DeleteRoleCompletedEventArgs.
        /// </summary>
        private object[] OnEndDeleteRole(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndDeleteRole(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises DeleteRoleCompleted once the reply or error is in; with no handler the outcome is
        /// not seen anywhere.
        /// </summary>
        private void OnDeleteRoleCompleted(object state) {
            if ((this.DeleteRoleCompleted != null)) {
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.DeleteRoleCompleted(this, new DeleteRoleCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void DeleteRoleAsync(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string Name) {
            this.DeleteRoleAsync(BatchHeader, Name, null);
        }
        
        /// <summary>
        /// Event-based DeleteRole: caches delegates, then hands BatchHeader and Name to InvokeAsync
        /// in that order.
        /// </summary>
        public void DeleteRoleAsync(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string Name, object userState) {
            if ((this.onBeginDeleteRoleDelegate == null)) {
                this.onBeginDeleteRoleDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginDeleteRole);
            }
            if ((this.onEndDeleteRoleDelegate == null)) {
                this.onEndDeleteRoleDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.EndOperationDelegate(this.OnEndDeleteRole);
            }
            if ((this.onDeleteRoleCompletedDelegate == null)) {
                this.onDeleteRoleCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnDeleteRoleCompleted);
            }
            base.InvokeAsync(this.onBeginDeleteRoleDelegate, new object[] {
                        BatchHeader,
                        Name}, this.onEndDeleteRoleDelegate, this.onDeleteRoleCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the GetRoleProperties request message to the channel and returns the response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.GetRolePropertiesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.GetRoleProperties(C1.Win.ImportServices.ReportingService4.GetRolePropertiesRequest request) {
            return base.Channel.GetRoleProperties(request);
        }
        
        /// <summary>
        /// Blocking GetRoleProperties: looks up a role by name. It returns two out values, the
        /// role's tasks and its description, and gives back the ServerInfoHeader.
        /// </summary>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader GetRoleProperties(string Name, out C1.Win.ImportServices.ReportingService4.Task[] Tasks, out string Description) {
            C1.Win.ImportServices.ReportingService4.GetRolePropertiesRequest inValue = new C1.Win.ImportServices.ReportingService4.GetRolePropertiesRequest();
            inValue.Name = Name;
            C1.Win.ImportServices.ReportingService4.GetRolePropertiesResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).GetRoleProperties(inValue);
            // Both out values come from the same response, so they always describe one reply;
            // Tasks is assigned first, then Description.
            Tasks = retVal.Tasks;
            Description = retVal.Description;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the channel's asynchronous GetRoleProperties with the request message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginGetRoleProperties(C1.Win.ImportServices.ReportingService4.GetRolePropertiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetRoleProperties(request, callback, asyncState);
        }
        
        /// <summary>
        /// Public Begin form: only the role name goes into the request; the tasks and description
        /// come back from EndGetRoleProperties.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetRoleProperties(string Name, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.GetRolePropertiesRequest inValue = new C1.Win.ImportServices.ReportingService4.GetRolePropertiesRequest();
            inValue.Name = Name;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginGetRoleProperties(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel's asynchronous GetRoleProperties and returns the full response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.GetRolePropertiesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndGetRoleProperties(System.IAsyncResult result) {
            return base.Channel.EndGetRoleProperties(result);
        }
        
        /// <summary>
        /// Public End form: splits the response into the out Tasks, the out Description and the
        /// returned ServerInfoHeader.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndGetRoleProperties(System.IAsyncResult result, out C1.Win.ImportServices.ReportingService4.Task[] Tasks, out string Description) {
            C1.Win.ImportServices.ReportingService4.GetRolePropertiesResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndGetRoleProperties(result);
            Tasks = retVal.Tasks;
            Description = retVal.Description;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// The role name is the only entry in inValues, at index 0, as packed by
        /// GetRolePropertiesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginGetRoleProperties(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string Name = ((string)(inValues[0]));
            return this.BeginGetRoleProperties(Name, callback, asyncState);
        }
        
        /// <summary>
        /// End delegate with two out values: both are filled by one EndGetRoleProperties call and
        /// then packed with the return value.
        /// </summary>
        private object[] OnEndGetRoleProperties(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportingService4.Task[] Tasks = this.GetDefaultValueForInitialization<C1.Win.ImportServices.ReportingService4.Task[]>();
            // Starts as default(string), null, and is replaced by the out argument below.
            string Description = this.GetDefaultValueForInitialization<string>();
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndGetRoleProperties(result, out Tasks, out Description);
            // Three entries in a fixed order: 0 Tasks, 1 Description, 2 ServerInfoHeader. A reader
            // of GetRolePropertiesCompletedEventArgs.Results must use these indexes, so inserting
            // a value would shift the later two.
            return new object[] {
                    Tasks,
                    Description,
                    retVal};
        }
        
        /// <summary>
        /// Raises GetRolePropertiesCompleted with the three-entry result array and any error or
        /// cancel flag from InvokeAsync.
        /// </summary>
        private void OnGetRolePropertiesCompleted(object state) {
            if ((this.GetRolePropertiesCompleted != null)) {
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetRolePropertiesCompleted(this, new GetRolePropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetRolePropertiesAsync(string Name) {
            this.GetRolePropertiesAsync(Name, null);
        }
        
        /// <summary>
        /// Event-based GetRoleProperties: caches the delegates and queues the call with the role
        /// name as the only input.
        /// </summary>
        public void GetRolePropertiesAsync(string Name, object userState) {
            if ((this.onBeginGetRolePropertiesDelegate == null)) {
                this.onBeginGetRolePropertiesDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginGetRoleProperties);
            }
            if ((this.onEndGetRolePropertiesDelegate == null)) {
                this.onEndGetRolePropertiesDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.EndOperationDelegate(this.OnEndGetRoleProperties);
            }
            if ((this.onGetRolePropertiesCompletedDelegate == null)) {
                this.onGetRolePropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetRolePropertiesCompleted);
            }
            base.InvokeAsync(this.onBeginGetRolePropertiesDelegate, new object[] {
                        Name}, this.onEndGetRolePropertiesDelegate, this.onGetRolePropertiesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the SetRoleProperties request message to the channel and returns the response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.SetRolePropertiesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.SetRoleProperties(C1.Win.ImportServices.ReportingService4.SetRolePropertiesRequest request) {
            return base.Channel.SetRoleProperties(request);
        }
        
        /// <summary>
        /// Blocking SetRoleProperties: same inputs as CreateRole, but it targets an existing role
        /// by Name. The values sent replace the role's description and task list as a whole;
        /// nothing here merges them with the role's current tasks.
        /// </summary>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader SetRoleProperties(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string Name, string Description, C1.Win.ImportServices.ReportingService4.Task[] Tasks) {
            C1.Win.ImportServices.ReportingService4.SetRolePropertiesRequest inValue = new C1.Win.ImportServices.ReportingService4.SetRolePropertiesRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Name = Name;
            inValue.Description = Description;
            inValue.Tasks = Tasks;
            // Goes through the interface member after all four request fields are set; the reply
            // carries only the ServerInfoHeader.
            C1.Win.ImportServices.ReportingService4.SetRolePropertiesResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).SetRoleProperties(inValue);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the channel's asynchronous SetRoleProperties with the finished request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginSetRoleProperties(C1.Win.ImportServices.ReportingService4.SetRolePropertiesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetRoleProperties(request, callback, asyncState);
        }
        
        /// <summary>
        /// Public Begin form: fills BatchHeader, Name, Description and Tasks in the same way as the
        /// blocking form and starts the call.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetRoleProperties(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string Name, string Description, C1.Win.ImportServices.ReportingService4.Task[] Tasks, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.SetRolePropertiesRequest inValue = new C1.Win.ImportServices.ReportingService4.SetRolePropertiesRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Name = Name;
            inValue.Description = Description;
            inValue.Tasks = Tasks;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginSetRoleProperties(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel's asynchronous SetRoleProperties and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.SetRolePropertiesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndSetRoleProperties(System.IAsyncResult result) {
            return base.Channel.EndSetRoleProperties(result);
        }
        
        /// <summary>
        /// Public End form: returns the ServerInfoHeader, the only value in the SetRoleProperties
        /// response used here.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndSetRoleProperties(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportingService4.SetRolePropertiesResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndSetRoleProperties(result);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Same layout as OnBeginCreateRole: 0 BatchHeader, 1 Name, 2 Description, 3 Tasks,
        /// matching the array built in SetRolePropertiesAsync.
        /// </summary>
        private System.IAsyncResult OnBeginSetRoleProperties(object[] inValues, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader = ((C1.Win.ImportServices.ReportingService4.BatchHeader)(inValues[0]));
            string Name = ((string)(inValues[1]));
            string Description = ((string)(inValues[2]));
            C1.Win.ImportServices.ReportingService4.Task[] Tasks = ((C1.Win.ImportServices.ReportingService4.Task[])(inValues[3]));
            return this.BeginSetRoleProperties(BatchHeader, Name, Description, Tasks, callback, asyncState);
        }
        
        /// <summary>
        /// One-element result array holding the ServerInfoHeader for
        /// SetRolePropertiesCompletedEventArgs.
        /// </summary>
        private object[] OnEndSetRoleProperties(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndSetRoleProperties(result);
            return new object[] {
                    retVal};
        }
        
        /// <summary>
        /// Raises SetRolePropertiesCompleted; a handler checks Error to see whether the update went
        /// through.
        /// </summary>
        private void OnSetRolePropertiesCompleted(object state) {
            if ((this.SetRolePropertiesCompleted != null)) {
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.SetRolePropertiesCompleted(this, new SetRolePropertiesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void SetRolePropertiesAsync(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string Name, string Description, C1.Win.ImportServices.ReportingService4.Task[] Tasks) {
            this.SetRolePropertiesAsync(BatchHeader, Name, Description, Tasks, null);
        }
        
        /// <summary>
        /// Event-based SetRoleProperties: same pattern as CreateRoleAsync, with its own three
        /// cached delegates.
        /// </summary>
        public void SetRolePropertiesAsync(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, string Name, string Description, C1.Win.ImportServices.ReportingService4.Task[] Tasks, object userState) {
            if ((this.onBeginSetRolePropertiesDelegate == null)) {
                this.onBeginSetRolePropertiesDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginSetRoleProperties);
            }
            if ((this.onEndSetRolePropertiesDelegate == null)) {
                this.onEndSetRolePropertiesDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.EndOperationDelegate(this.OnEndSetRoleProperties);
            }
            if ((this.onSetRolePropertiesCompletedDelegate == null)) {
                this.onSetRolePropertiesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetRolePropertiesCompleted);
            }
            // The order of the four arguments here is what OnBeginSetRoleProperties reads by
            // index.
            base.InvokeAsync(this.onBeginSetRolePropertiesDelegate, new object[] {
                        BatchHeader,
                        Name,
                        Description,
                        Tasks}, this.onEndSetRolePropertiesDelegate, this.onSetRolePropertiesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the GetSystemPolicies request message to the channel and returns the response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.GetSystemPoliciesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.GetSystemPolicies(C1.Win.ImportServices.ReportingService4.GetSystemPoliciesRequest request) {
            return base.Channel.GetSystemPolicies(request);
        }
        
        /// <summary>
        /// Blocking GetSystemPolicies: the request has no fields to set. The system-wide policy
        /// array comes back through the out parameter and the ServerInfoHeader is returned.
        /// </summary>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader GetSystemPolicies(out C1.Win.ImportServices.ReportingService4.Policy[] Policies) {
            // An empty request is still built, because the interface member takes a request
            // message even when it carries no data.
            C1.Win.ImportServices.ReportingService4.GetSystemPoliciesRequest inValue = new C1.Win.ImportServices.ReportingService4.GetSystemPoliciesRequest();
            C1.Win.ImportServices.ReportingService4.GetSystemPoliciesResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).GetSystemPolicies(inValue);
            Policies = retVal.Policies;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the channel's asynchronous GetSystemPolicies with the empty request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginGetSystemPolicies(C1.Win.ImportServices.ReportingService4.GetSystemPoliciesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSystemPolicies(request, callback, asyncState);
        }
        
        /// <summary>
        /// Public Begin form: takes only the callback and state, since the request has no inputs.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetSystemPolicies(System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.GetSystemPoliciesRequest inValue = new C1.Win.ImportServices.ReportingService4.GetSystemPoliciesRequest();
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginGetSystemPolicies(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel's asynchronous GetSystemPolicies and returns the response message.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.GetSystemPoliciesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndGetSystemPolicies(System.IAsyncResult result) {
            return base.Channel.EndGetSystemPolicies(result);
        }
        
        /// <summary>
        /// Public End form: splits the response into the out Policies array and the returned
        /// ServerInfoHeader.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader EndGetSystemPolicies(System.IAsyncResult result, out C1.Win.ImportServices.ReportingService4.Policy[] Policies) {
            C1.Win.ImportServices.ReportingService4.GetSystemPoliciesResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).EndGetSystemPolicies(result);
            Policies = retVal.Policies;
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// inValues is never read here, which is why GetSystemPoliciesAsync can pass null in place
        /// of an argument array.
        /// </summary>
        private System.IAsyncResult OnBeginGetSystemPolicies(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return this.BeginGetSystemPolicies(callback, asyncState);
        }
        
        /// <summary>
        /// End delegate: fills Policies through the End form and packs the results with Policies at
        /// index 0 and the ServerInfoHeader at index 1.
        /// </summary>
        private object[] OnEndGetSystemPolicies(System.IAsyncResult result) {
            C1.Win.ImportServices.ReportingService4.Policy[] Policies = this.GetDefaultValueForInitialization<C1.Win.ImportServices.ReportingService4.Policy[]>();
            C1.Win.ImportServices.ReportingService4.ServerInfoHeader retVal = this.EndGetSystemPolicies(result, out Policies);
            return new object[] {
                    Policies,
                    retVal};
        }
        
        /// <summary>
        /// Raises GetSystemPoliciesCompleted with the two-entry result array once InvokeAsync posts
        /// completion.
        /// </summary>
        private void OnGetSystemPoliciesCompleted(object state) {
            if ((this.GetSystemPoliciesCompleted != null)) {
                System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
                this.GetSystemPoliciesCompleted(this, new GetSystemPoliciesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSystemPoliciesAsync() {
            this.GetSystemPoliciesAsync(null);
        }
        
        /// <summary>
        /// Event-based GetSystemPolicies: caches the three delegates on first use and starts the
        /// call through InvokeAsync.
        /// </summary>
        public void GetSystemPoliciesAsync(object userState) {
            if ((this.onBeginGetSystemPoliciesDelegate == null)) {
                this.onBeginGetSystemPoliciesDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginGetSystemPolicies);
            }
            if ((this.onEndGetSystemPoliciesDelegate == null)) {
                this.onEndGetSystemPoliciesDelegate = new System.ServiceModel.ClientBase<C1.Win.ImportServices.ReportingService4.ReportingService2005Soap>.EndOperationDelegate(this.OnEndGetSystemPolicies);
            }
            if ((this.onGetSystemPoliciesCompletedDelegate == null)) {
                this.onGetSystemPoliciesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSystemPoliciesCompleted);
            }
            // null stands in for the argument array because the operation has no inputs and
            // OnBeginGetSystemPolicies ignores it.
            base.InvokeAsync(this.onBeginGetSystemPoliciesDelegate, null, this.onEndGetSystemPoliciesDelegate, this.onGetSystemPoliciesCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Forwards the SetSystemPolicies request message to the channel and returns the response.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.SetSystemPoliciesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.SetSystemPolicies(C1.Win.ImportServices.ReportingService4.SetSystemPoliciesRequest request) {
            return base.Channel.SetSystemPolicies(request);
        }
        
        /// <summary>
        /// Blocking SetSystemPolicies: sends the batch header and the full policy array and returns
        /// the response's ServerInfoHeader. The array is sent as given, so it must hold every
        /// policy meant to apply.
        /// </summary>
        public C1.Win.ImportServices.ReportingService4.ServerInfoHeader SetSystemPolicies(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, C1.Win.ImportServices.ReportingService4.Policy[] Policies) {
            C1.Win.ImportServices.ReportingService4.SetSystemPoliciesRequest inValue = new C1.Win.ImportServices.ReportingService4.SetSystemPoliciesRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Policies = Policies;
            C1.Win.ImportServices.ReportingService4.SetSystemPoliciesResponse retVal = ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).SetSystemPolicies(inValue);
            return retVal.ServerInfoHeader;
        }
        
        /// <summary>
        /// Starts the channel's asynchronous SetSystemPolicies with the finished request.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.BeginSetSystemPolicies(C1.Win.ImportServices.ReportingService4.SetSystemPoliciesRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginSetSystemPolicies(request, callback, asyncState);
        }
        
        /// <summary>
        /// Public Begin form: puts BatchHeader and Policies into a new request and starts the call
        /// without waiting.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginSetSystemPolicies(C1.Win.ImportServices.ReportingService4.BatchHeader BatchHeader, C1.Win.ImportServices.ReportingService4.Policy[] Policies, System.AsyncCallback callback, object asyncState) {
            C1.Win.ImportServices.ReportingService4.SetSystemPoliciesRequest inValue = new C1.Win.ImportServices.ReportingService4.SetSystemPoliciesRequest();
            inValue.BatchHeader = BatchHeader;
            inValue.Policies = Policies;
            return ((C1.Win.ImportServices.ReportingService4.ReportingService2005Soap)(this)).BeginSetSystemPolicies(inValue, callback, asyncState);
        }
        
        /// <summary>
        /// Completes the channel's asynchronous SetSystemPolicies for a result from
        /// BeginSetSystemPolicies and returns the response, or throws the error the call ended
        /// with.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        C1.Win.ImportServices.ReportingService4.SetSystemPoliciesResponse C1.Win.ImportServices.ReportingService4.ReportingService2005Soap.EndSetSystemPolicies(System.IAsyncResult result) {
            return base.Channel.EndSetSystemPolicies(result);
        }
    }
}
