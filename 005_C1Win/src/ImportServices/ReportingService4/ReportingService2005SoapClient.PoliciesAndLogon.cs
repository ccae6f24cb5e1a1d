/*
 * Sends the reporting service's policy, permission, logon, logoff and model-creation operations
 * over a WCF channel, each in three calling styles: blocking, Begin/End with an IAsyncResult, and
 * event-based Async methods. The explicit interface members are the only ones that touch
 * base.Channel, so every public overload reaches the wire by casting this to
 * ReportingService2005Soap. Public overloads copy loose arguments into a request message and copy
 * the response's fields back into a ServerInfoHeader return value and out parameters. Each
 * event-based call runs through ClientBase.InvokeAsync with a trio of private callbacks: OnBeginX
 * unpacks an object array, OnEndX repacks the results, and OnXCompleted raises the public event.
 * Those callbacks are wrapped in delegates that are created on first use and cached in fields for
 * later calls.
 */
namespace C1.Win.ImportServices.ReportingService4 {
    public partial class ReportingService2005SoapClient : System.ServiceModel.ClientBase<ReportingService2005Soap>, ReportingService2005Soap {
		
		/// <summary>
		/// Finishes a SetSystemPolicies call begun with BeginSetSystemPolicies and keeps only the
		/// server header from the response. The result argument must come from a Begin call on this
		/// same client, because the channel matches it to the pending request.
		/// </summary>
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public ServerInfoHeader EndSetSystemPolicies(System.IAsyncResult result) {
			// The cast matters: the explicit member has the same parameter list as this public
			// method, so calling EndSetSystemPolicies(result) on this without the cast would bind
			// back to this method and recurse until the stack overflows.
			SetSystemPoliciesResponse retVal = ((ReportingService2005Soap)(this)).EndSetSystemPolicies(result);
			return retVal.ServerInfoHeader;
		}

		/// <summary>
		/// Begin step for SetSystemPoliciesAsync, which InvokeAsync calls with the array built
		/// there. Index 0 is the batch header and index 1 is the policy array; a different order or
		/// type in that array fails here with InvalidCastException.
		/// </summary>
		private System.IAsyncResult OnBeginSetSystemPolicies(object[] inValues, System.AsyncCallback callback, object asyncState) {
			BatchHeader batchheader = ((BatchHeader)(inValues[0]));
			Policy[] policies = ((Policy[])(inValues[1]));
			return this.BeginSetSystemPolicies(batchheader, policies, callback, asyncState);
		}
		
		/// <summary>
		/// Wraps the header in a one-element array, which InvokeAsync hands to the completed-event
		/// arguments as Results. Exceptions thrown by EndSetSystemPolicies surface through the
		/// event's Error argument rather than to the original caller.
		/// </summary>
		private object[] OnEndSetSystemPolicies(System.IAsyncResult result) {
			ServerInfoHeader retVal = this.EndSetSystemPolicies(result);
			return new object[] {
                    retVal};
		}
		
		/// <summary>
		/// Runs when InvokeAsync posts completion. With no handler attached to
		/// SetSystemPoliciesCompleted, the result and any error are dropped silently. The state
		/// object is the InvokeAsyncCompletedEventArgs that InvokeAsync builds, so the cast holds
		/// for every call routed through SetSystemPoliciesAsync.
		/// </summary>
		private void OnSetSystemPoliciesCompleted(object state) {
			if ((this.SetSystemPoliciesCompleted != null)) {
				System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
				this.SetSystemPoliciesCompleted(this, new SetSystemPoliciesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		/// <summary>
		/// Convenience overload that passes null as userState, so handlers cannot tell overlapping
		/// calls apart by their UserState.
		/// </summary>
		public void SetSystemPoliciesAsync(BatchHeader BatchHeader, Policy[] Policies) {
			this.SetSystemPoliciesAsync(BatchHeader, Policies, null);
		}
		
		/// <summary>
		/// Each of the three delegates is built on the first call and cached, so later calls reuse
		/// the same instances instead of allocating new ones. InvokeAsync captures the caller's
		/// synchronization context, so the completed event is raised on that context, such as a
		/// WinForms UI thread.
		/// </summary>
		public void SetSystemPoliciesAsync(BatchHeader BatchHeader, Policy[] Policies, object userState) {
			if ((this.onBeginSetSystemPoliciesDelegate == null)) {
				this.onBeginSetSystemPoliciesDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginSetSystemPolicies);
			}
			if ((this.onEndSetSystemPoliciesDelegate == null)) {
				this.onEndSetSystemPoliciesDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndSetSystemPolicies);
			}
			if ((this.onSetSystemPoliciesCompletedDelegate == null)) {
				this.onSetSystemPoliciesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetSystemPoliciesCompleted);
			}
			// The array order, batch header then policies, is the contract that
			// OnBeginSetSystemPolicies reads by index.
			base.InvokeAsync(this.onBeginSetSystemPoliciesDelegate, new object[] {
                        BatchHeader,
                        Policies}, this.onEndSetSystemPoliciesDelegate, this.onSetSystemPoliciesCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		GetPoliciesResponse ReportingService2005Soap.GetPolicies(GetPoliciesRequest request) {
			// Sends a GetPolicies message through the channel. Every public GetPolicies overload
			// ends up here.
			return base.Channel.GetPolicies(request);
		}
		
		/// <summary>
		/// Blocking call that fetches the policies of one item. Only Item goes into the request;
		/// the policy array and the InheritParent flag come back through out parameters, and the
		/// header is returned.
		/// </summary>
		public ServerInfoHeader GetPolicies(string Item, out Policy[] Policies, out bool InheritParent) {
			GetPoliciesRequest inValue = new GetPoliciesRequest();
			inValue.Item = Item;
			// Explicit interface members can be reached only through the interface type, so this
			// cast is the way into the channel call; the public overload itself has a different
			// signature and does not recurse.
			GetPoliciesResponse retVal = ((ReportingService2005Soap)(this)).GetPolicies(inValue);
			Policies = retVal.Policies;
			InheritParent = retVal.InheritParent;
			return retVal.ServerInfoHeader;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult ReportingService2005Soap.BeginGetPolicies(GetPoliciesRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginGetPolicies(request, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginGetPolicies(string Item, System.AsyncCallback callback, object asyncState) {
			GetPoliciesRequest inValue = new GetPoliciesRequest();
			inValue.Item = Item;
			return ((ReportingService2005Soap)(this)).BeginGetPolicies(inValue, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		GetPoliciesResponse ReportingService2005Soap.EndGetPolicies(System.IAsyncResult result) {
			return base.Channel.EndGetPolicies(result);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public ServerInfoHeader EndGetPolicies(System.IAsyncResult result, out Policy[] Policies, out bool InheritParent) {
			GetPoliciesResponse retVal = ((ReportingService2005Soap)(this)).EndGetPolicies(result);
			Policies = retVal.Policies;
			InheritParent = retVal.InheritParent;
			return retVal.ServerInfoHeader;
		}

		/// <summary>
		/// GetPoliciesAsync stores the item alone at index 0, so this is the only slot read.
		/// </summary>
		private System.IAsyncResult OnBeginGetPolicies(object[] inValues, System.AsyncCallback callback, object asyncState) {
			string item = ((string)(inValues[0]));
			return this.BeginGetPolicies(item, callback, asyncState);
		}

		/// <summary>
		/// GetDefaultValueForInitialization gives the locals their default values, null and false,
		/// which EndGetPolicies overwrites through out. The packed order is policies,
		/// inheritParent, then header, so here the header sits at index 2, whereas single-result
		/// operations in this class put it at index 0.
		/// </summary>
		private object[] OnEndGetPolicies(System.IAsyncResult result) {
			Policy[] policies = this.GetDefaultValueForInitialization<Policy[]>();
			bool inheritParent = this.GetDefaultValueForInitialization<bool>();
			ServerInfoHeader retVal = this.EndGetPolicies(result, out policies, out inheritParent);
			return new object[] {
                    policies,
                    inheritParent,
                    retVal};
		}
		
		/// <summary>
		/// Same pattern as the other completion handlers: it forwards Results, Error, Cancelled and
		/// UserState into a GetPoliciesCompletedEventArgs, and does nothing if no handler is
		/// attached.
		/// </summary>
		private void OnGetPoliciesCompleted(object state) {
			if ((this.GetPoliciesCompleted != null)) {
				System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
				this.GetPoliciesCompleted(this, new GetPoliciesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void GetPoliciesAsync(string Item) {
			this.GetPoliciesAsync(Item, null);
		}
		
		/// <summary>
		/// Delegates are cached on first use as in the other Async methods. Item is wrapped in a
		/// one-element array that OnBeginGetPolicies unpacks.
		/// </summary>
		public void GetPoliciesAsync(string Item, object userState) {
			if ((this.onBeginGetPoliciesDelegate == null)) {
				this.onBeginGetPoliciesDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginGetPolicies);
			}
			if ((this.onEndGetPoliciesDelegate == null)) {
				this.onEndGetPoliciesDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndGetPolicies);
			}
			if ((this.onGetPoliciesCompletedDelegate == null)) {
				this.onGetPoliciesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPoliciesCompleted);
			}
			base.InvokeAsync(this.onBeginGetPoliciesDelegate, new object[] {
                        Item}, this.onEndGetPoliciesDelegate, this.onGetPoliciesCompletedDelegate, userState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		SetPoliciesResponse ReportingService2005Soap.SetPolicies(SetPoliciesRequest request) {
			// Sends a SetPolicies message through the channel.
			return base.Channel.SetPolicies(request);
		}
		
		/// <summary>
		/// Blocking call that writes a policy array to one item. The batch header, item and
		/// policies are copied unchanged into the request, so null values pass straight to
		/// serialization; only the server header is returned.
		/// </summary>
		public ServerInfoHeader SetPolicies(BatchHeader BatchHeader, string Item, Policy[] Policies) {
			SetPoliciesRequest inValue = new SetPoliciesRequest();
			inValue.BatchHeader = BatchHeader;
			inValue.Item = Item;
			inValue.Policies = Policies;
			SetPoliciesResponse retVal = ((ReportingService2005Soap)(this)).SetPolicies(inValue);
			return retVal.ServerInfoHeader;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult ReportingService2005Soap.BeginSetPolicies(SetPoliciesRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginSetPolicies(request, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginSetPolicies(BatchHeader BatchHeader, string Item, Policy[] Policies, System.AsyncCallback callback, object asyncState) {
			SetPoliciesRequest inValue = new SetPoliciesRequest();
			inValue.BatchHeader = BatchHeader;
			inValue.Item = Item;
			inValue.Policies = Policies;
			return ((ReportingService2005Soap)(this)).BeginSetPolicies(inValue, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		SetPoliciesResponse ReportingService2005Soap.EndSetPolicies(System.IAsyncResult result) {
			return base.Channel.EndSetPolicies(result);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public ServerInfoHeader EndSetPolicies(System.IAsyncResult result) {
			SetPoliciesResponse retVal = ((ReportingService2005Soap)(this)).EndSetPolicies(result);
			return retVal.ServerInfoHeader;
		}

		/// <summary>
		/// Reads the three slots in the order SetPoliciesAsync writes them: 0 batch header, 1 item,
		/// 2 policies. Adding a parameter means changing both places together.
		/// </summary>
		private System.IAsyncResult OnBeginSetPolicies(object[] inValues, System.AsyncCallback callback, object asyncState) {
			BatchHeader batchheader = ((BatchHeader)(inValues[0]));
			string item = ((string)(inValues[1]));
			Policy[] policies = ((Policy[])(inValues[2]));
			return this.BeginSetPolicies(batchheader, item, policies, callback, asyncState);
		}
		
		/// <summary>
		/// Only the header comes back, so Results holds one element at index 0.
		/// </summary>
		private object[] OnEndSetPolicies(System.IAsyncResult result) {
			ServerInfoHeader retVal = this.EndSetPolicies(result);
			return new object[] {
                    retVal};
		}
		
		/// <summary>
		/// Raises SetPoliciesCompleted on the context that InvokeAsync captured, and only when a
		/// handler is attached.
		/// </summary>
		private void OnSetPoliciesCompleted(object state) {
			if ((this.SetPoliciesCompleted != null)) {
				System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
				this.SetPoliciesCompleted(this, new SetPoliciesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void SetPoliciesAsync(BatchHeader BatchHeader, string Item, Policy[] Policies) {
			this.SetPoliciesAsync(BatchHeader, Item, Policies, null);
		}
		
		/// <summary>
		/// Caches its three delegates on first use, then packs the arguments as batch header, item,
		/// policies for OnBeginSetPolicies.
		/// </summary>
		public void SetPoliciesAsync(BatchHeader BatchHeader, string Item, Policy[] Policies, object userState) {
			if ((this.onBeginSetPoliciesDelegate == null)) {
				this.onBeginSetPoliciesDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginSetPolicies);
			}
			if ((this.onEndSetPoliciesDelegate == null)) {
				this.onEndSetPoliciesDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndSetPolicies);
			}
			if ((this.onSetPoliciesCompletedDelegate == null)) {
				this.onSetPoliciesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnSetPoliciesCompleted);
			}
			base.InvokeAsync(this.onBeginSetPoliciesDelegate, new object[] {
                        BatchHeader,
                        Item,
                        Policies}, this.onEndSetPoliciesDelegate, this.onSetPoliciesCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		InheritParentSecurityResponse ReportingService2005Soap.InheritParentSecurity(InheritParentSecurityRequest request) {
			// Sends an InheritParentSecurity message through the channel.
			return base.Channel.InheritParentSecurity(request);
		}
		
		/// <summary>
		/// Blocking call that carries a batch header and item name. Its only result is the server
		/// header.
		/// </summary>
		public ServerInfoHeader InheritParentSecurity(BatchHeader BatchHeader, string Item) {
			InheritParentSecurityRequest inValue = new InheritParentSecurityRequest();
			inValue.BatchHeader = BatchHeader;
			inValue.Item = Item;
			InheritParentSecurityResponse retVal = ((ReportingService2005Soap)(this)).InheritParentSecurity(inValue);
			return retVal.ServerInfoHeader;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult ReportingService2005Soap.BeginInheritParentSecurity(InheritParentSecurityRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginInheritParentSecurity(request, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginInheritParentSecurity(BatchHeader BatchHeader, string Item, System.AsyncCallback callback, object asyncState) {
			InheritParentSecurityRequest inValue = new InheritParentSecurityRequest();
			inValue.BatchHeader = BatchHeader;
			inValue.Item = Item;
			return ((ReportingService2005Soap)(this)).BeginInheritParentSecurity(inValue, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		InheritParentSecurityResponse ReportingService2005Soap.EndInheritParentSecurity(System.IAsyncResult result) {
			return base.Channel.EndInheritParentSecurity(result);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public ServerInfoHeader EndInheritParentSecurity(System.IAsyncResult result) {
			InheritParentSecurityResponse retVal = ((ReportingService2005Soap)(this)).EndInheritParentSecurity(result);
			return retVal.ServerInfoHeader;
		}

		/// <summary>
		/// Index 0 is the batch header and index 1 the item, matching the array built in
		/// InheritParentSecurityAsync.
		/// </summary>
		private System.IAsyncResult OnBeginInheritParentSecurity(object[] inValues, System.AsyncCallback callback, object asyncState) {
			BatchHeader batchheader = ((BatchHeader)(inValues[0]));
			string item = ((string)(inValues[1]));
			return this.BeginInheritParentSecurity(batchheader, item, callback, asyncState);
		}
		
		/// <summary>
		/// Packs the single header result for the completed event.
		/// </summary>
		private object[] OnEndInheritParentSecurity(System.IAsyncResult result) {
			ServerInfoHeader retVal = this.EndInheritParentSecurity(result);
			return new object[] {
                    retVal};
		}
		
		/// <summary>
		/// Converts the generic completion arguments into InheritParentSecurityCompletedEventArgs;
		/// with no subscriber, the outcome is discarded.
		/// </summary>
		private void OnInheritParentSecurityCompleted(object state) {
			if ((this.InheritParentSecurityCompleted != null)) {
				System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
				this.InheritParentSecurityCompleted(this, new InheritParentSecurityCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void InheritParentSecurityAsync(BatchHeader BatchHeader, string Item) {
			this.InheritParentSecurityAsync(BatchHeader, Item, null);
		}
		
		/// <summary>
		/// Creates its delegates once and then queues the call through InvokeAsync with a
		/// two-element array.
		/// </summary>
		public void InheritParentSecurityAsync(BatchHeader BatchHeader, string Item, object userState) {
			if ((this.onBeginInheritParentSecurityDelegate == null)) {
				this.onBeginInheritParentSecurityDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginInheritParentSecurity);
			}
			if ((this.onEndInheritParentSecurityDelegate == null)) {
				this.onEndInheritParentSecurityDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndInheritParentSecurity);
			}
			if ((this.onInheritParentSecurityCompletedDelegate == null)) {
				this.onInheritParentSecurityCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnInheritParentSecurityCompleted);
			}
			base.InvokeAsync(this.onBeginInheritParentSecurityDelegate, new object[] {
                        BatchHeader,
                        Item}, this.onEndInheritParentSecurityDelegate, this.onInheritParentSecurityCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		GetSystemPermissionsResponse ReportingService2005Soap.GetSystemPermissions(GetSystemPermissionsRequest request) {
			// Sends a GetSystemPermissions message through the channel.
			return base.Channel.GetSystemPermissions(request);
		}
		
		/// <summary>
		/// The request has no fields set, so nothing but the message itself is sent. The permission
		/// names come back through the out array.
		/// </summary>
		public ServerInfoHeader GetSystemPermissions(out string[] Permissions) {
			GetSystemPermissionsRequest inValue = new GetSystemPermissionsRequest();
			GetSystemPermissionsResponse retVal = ((ReportingService2005Soap)(this)).GetSystemPermissions(inValue);
			Permissions = retVal.Permissions;
			return retVal.ServerInfoHeader;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult ReportingService2005Soap.BeginGetSystemPermissions(GetSystemPermissionsRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginGetSystemPermissions(request, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginGetSystemPermissions(System.AsyncCallback callback, object asyncState) {
			GetSystemPermissionsRequest inValue = new GetSystemPermissionsRequest();
			return ((ReportingService2005Soap)(this)).BeginGetSystemPermissions(inValue, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		GetSystemPermissionsResponse ReportingService2005Soap.EndGetSystemPermissions(System.IAsyncResult result) {
			return base.Channel.EndGetSystemPermissions(result);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public ServerInfoHeader EndGetSystemPermissions(System.IAsyncResult result, out string[] Permissions) {
			GetSystemPermissionsResponse retVal = ((ReportingService2005Soap)(this)).EndGetSystemPermissions(result);
			Permissions = retVal.Permissions;
			return retVal.ServerInfoHeader;
		}

		/// <summary>
		/// Ignores inValues entirely, which is why GetSystemPermissionsAsync can pass null for the
		/// argument array.
		/// </summary>
		private System.IAsyncResult OnBeginGetSystemPermissions(object[] inValues, System.AsyncCallback callback, object asyncState) {
			return this.BeginGetSystemPermissions(callback, asyncState);
		}
		
		/// <summary>
		/// Results order is permissions at index 0 and header at index 1. The default null assigned
		/// first is always replaced by the out assignment.
		/// </summary>
		private object[] OnEndGetSystemPermissions(System.IAsyncResult result) {
			string[] permissions = this.GetDefaultValueForInitialization<string[]>();
			ServerInfoHeader retVal = this.EndGetSystemPermissions(result, out permissions);
			return new object[] {
                    permissions,
                    retVal};
		}
		
		/// <summary>
		/// Forwards the completion to GetSystemPermissionsCompleted when at least one handler is
		/// attached.
		/// </summary>
		private void OnGetSystemPermissionsCompleted(object state) {
			if ((this.GetSystemPermissionsCompleted != null)) {
				System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
				this.GetSystemPermissionsCompleted(this, new GetSystemPermissionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void GetSystemPermissionsAsync() {
			this.GetSystemPermissionsAsync(null);
		}
		
		/// <summary>
		/// Same lazy delegate caching as the other Async methods.
		/// </summary>
		public void GetSystemPermissionsAsync(object userState) {
			if ((this.onBeginGetSystemPermissionsDelegate == null)) {
				this.onBeginGetSystemPermissionsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginGetSystemPermissions);
			}
			if ((this.onEndGetSystemPermissionsDelegate == null)) {
				this.onEndGetSystemPermissionsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndGetSystemPermissions);
			}
			if ((this.onGetSystemPermissionsCompletedDelegate == null)) {
				this.onGetSystemPermissionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSystemPermissionsCompleted);
			}
			// null stands in for the argument array because this operation takes no inputs and
			// OnBeginGetSystemPermissions never reads it.
			base.InvokeAsync(this.onBeginGetSystemPermissionsDelegate, null, this.onEndGetSystemPermissionsDelegate, this.onGetSystemPermissionsCompletedDelegate, userState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		GetPermissionsResponse ReportingService2005Soap.GetPermissions(GetPermissionsRequest request) {
			// Sends a GetPermissions message through the channel.
			return base.Channel.GetPermissions(request);
		}
		
		/// <summary>
		/// Like GetSystemPermissions but scoped to the item named by Item. The permission strings
		/// arrive through the out parameter.
		/// </summary>
		public ServerInfoHeader GetPermissions(string Item, out string[] Permissions) {
			GetPermissionsRequest inValue = new GetPermissionsRequest();
			inValue.Item = Item;
			GetPermissionsResponse retVal = ((ReportingService2005Soap)(this)).GetPermissions(inValue);
			Permissions = retVal.Permissions;
			return retVal.ServerInfoHeader;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult ReportingService2005Soap.BeginGetPermissions(GetPermissionsRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginGetPermissions(request, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginGetPermissions(string Item, System.AsyncCallback callback, object asyncState) {
			GetPermissionsRequest inValue = new GetPermissionsRequest();
			inValue.Item = Item;
			return ((ReportingService2005Soap)(this)).BeginGetPermissions(inValue, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		GetPermissionsResponse ReportingService2005Soap.EndGetPermissions(System.IAsyncResult result) {
			return base.Channel.EndGetPermissions(result);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public ServerInfoHeader EndGetPermissions(System.IAsyncResult result, out string[] Permissions) {
			GetPermissionsResponse retVal = ((ReportingService2005Soap)(this)).EndGetPermissions(result);
			Permissions = retVal.Permissions;
			return retVal.ServerInfoHeader;
		}

		/// <summary>
		/// The item is the sole element, at index 0, of the array from GetPermissionsAsync.
		/// </summary>
		private System.IAsyncResult OnBeginGetPermissions(object[] inValues, System.AsyncCallback callback, object asyncState) {
			string item = ((string)(inValues[0]));
			return this.BeginGetPermissions(item, callback, asyncState);
		}
		
		/// <summary>
		/// Packs permissions then header, the same two-slot layout as OnEndGetSystemPermissions.
		/// </summary>
		private object[] OnEndGetPermissions(System.IAsyncResult result) {
			string[] permissions = this.GetDefaultValueForInitialization<string[]>();
			ServerInfoHeader retVal = this.EndGetPermissions(result, out permissions);
			return new object[] {
                    permissions,
                    retVal};
		}
		
		/// <summary>
		/// Raises GetPermissionsCompleted with the packed results, error, cancellation flag and
		/// user state.
		/// </summary>
		private void OnGetPermissionsCompleted(object state) {
			if ((this.GetPermissionsCompleted != null)) {
				System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
				this.GetPermissionsCompleted(this, new GetPermissionsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void GetPermissionsAsync(string Item) {
			this.GetPermissionsAsync(Item, null);
		}
		
		/// <summary>
		/// Caches its delegates on first use and queues the call with Item as the only argument.
		/// </summary>
		public void GetPermissionsAsync(string Item, object userState) {
			if ((this.onBeginGetPermissionsDelegate == null)) {
				this.onBeginGetPermissionsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginGetPermissions);
			}
			if ((this.onEndGetPermissionsDelegate == null)) {
				this.onEndGetPermissionsDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndGetPermissions);
			}
			if ((this.onGetPermissionsCompletedDelegate == null)) {
				this.onGetPermissionsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPermissionsCompleted);
			}
			base.InvokeAsync(this.onBeginGetPermissionsDelegate, new object[] {
                        Item}, this.onEndGetPermissionsDelegate, this.onGetPermissionsCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		LogonUserResponse ReportingService2005Soap.LogonUser(LogonUserRequest request) {
			// Sends a LogonUser message through the channel.
			return base.Channel.LogonUser(request);
		}
		
		/// <summary>
		/// Copies the user name, password and authority into the request exactly as given, with no
		/// checks here, and returns only the server header.
		/// </summary>
		public ServerInfoHeader LogonUser(string userName, string password, string authority) {
			LogonUserRequest inValue = new LogonUserRequest();
			inValue.userName = userName;
			inValue.password = password;
			inValue.authority = authority;
			LogonUserResponse retVal = ((ReportingService2005Soap)(this)).LogonUser(inValue);
			return retVal.ServerInfoHeader;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult ReportingService2005Soap.BeginLogonUser(LogonUserRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginLogonUser(request, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginLogonUser(string userName, string password, string authority, System.AsyncCallback callback, object asyncState) {
			LogonUserRequest inValue = new LogonUserRequest();
			inValue.userName = userName;
			inValue.password = password;
			inValue.authority = authority;
			return ((ReportingService2005Soap)(this)).BeginLogonUser(inValue, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		LogonUserResponse ReportingService2005Soap.EndLogonUser(System.IAsyncResult result) {
			return base.Channel.EndLogonUser(result);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public ServerInfoHeader EndLogonUser(System.IAsyncResult result) {
			LogonUserResponse retVal = ((ReportingService2005Soap)(this)).EndLogonUser(result);
			return retVal.ServerInfoHeader;
		}

		/// <summary>
		/// Positions are fixed: 0 user name, 1 password, 2 authority, matching LogonUserAsync.
		/// Swapping two entries there would still pass the string casts and send the values in the
		/// wrong fields without any error.
		/// </summary>
		private System.IAsyncResult OnBeginLogonUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
			string userName = ((string)(inValues[0]));
			string password = ((string)(inValues[1]));
			string authority = ((string)(inValues[2]));
			return this.BeginLogonUser(userName, password, authority, callback, asyncState);
		}
		
		/// <summary>
		/// One-element Results holding the header.
		/// </summary>
		private object[] OnEndLogonUser(System.IAsyncResult result) {
			ServerInfoHeader retVal = this.EndLogonUser(result);
			return new object[] {
                    retVal};
		}
		
		/// <summary>
		/// Raises LogonUserCompleted only when a handler is attached; failures reach handlers
		/// through the Error argument.
		/// </summary>
		private void OnLogonUserCompleted(object state) {
			if ((this.LogonUserCompleted != null)) {
				System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
				this.LogonUserCompleted(this, new LogonUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}

		public void LogonUserAsync(string userName, string password, string authority) {
			this.LogonUserAsync(userName, password, authority, null);
		}
		
		/// <summary>
		/// Builds its three delegates on the first call, then packs user name, password and
		/// authority in the order OnBeginLogonUser expects.
		/// </summary>
		public void LogonUserAsync(string userName, string password, string authority, object userState) {
			if ((this.onBeginLogonUserDelegate == null)) {
				this.onBeginLogonUserDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginLogonUser);
			}
			if ((this.onEndLogonUserDelegate == null)) {
				this.onEndLogonUserDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndLogonUser);
			}
			if ((this.onLogonUserCompletedDelegate == null)) {
				this.onLogonUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogonUserCompleted);
			}
			base.InvokeAsync(this.onBeginLogonUserDelegate, new object[] {
                        userName,
                        password,
                        authority}, this.onEndLogonUserDelegate, this.onLogonUserCompletedDelegate, userState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		LogoffResponse ReportingService2005Soap.Logoff(LogoffRequest request) {
			// Sends a Logoff message through the channel.
			return base.Channel.Logoff(request);
		}
		
		/// <summary>
		/// Sends an empty Logoff request and returns the server header.
		/// </summary>
		public ServerInfoHeader Logoff() {
			LogoffRequest inValue = new LogoffRequest();
			LogoffResponse retVal = ((ReportingService2005Soap)(this)).Logoff(inValue);
			return retVal.ServerInfoHeader;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult ReportingService2005Soap.BeginLogoff(LogoffRequest request, System.AsyncCallback callback, object asyncState) {
			return base.Channel.BeginLogoff(request, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public System.IAsyncResult BeginLogoff(System.AsyncCallback callback, object asyncState) {
			LogoffRequest inValue = new LogoffRequest();
			return ((ReportingService2005Soap)(this)).BeginLogoff(inValue, callback, asyncState);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		LogoffResponse ReportingService2005Soap.EndLogoff(System.IAsyncResult result) {
			return base.Channel.EndLogoff(result);
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		public ServerInfoHeader EndLogoff(System.IAsyncResult result) {
			LogoffResponse retVal = ((ReportingService2005Soap)(this)).EndLogoff(result);
			return retVal.ServerInfoHeader;
		}

		/// <summary>
		/// Like OnBeginGetSystemPermissions, it ignores inValues, so LogoffAsync passes null.
		/// </summary>
		private System.IAsyncResult OnBeginLogoff(object[] inValues, System.AsyncCallback callback, object asyncState) {
			return this.BeginLogoff(callback, asyncState);
		}
		
		/// <summary>
		/// Packs the header as the only result.
		/// </summary>
		private object[] OnEndLogoff(System.IAsyncResult result) {
			ServerInfoHeader retVal = this.EndLogoff(result);
			return new object[] {
                    retVal};
		}
		
		/// <summary>
		/// Forwards to LogoffCompleted when subscribed.
		/// </summary>
		private void OnLogoffCompleted(object state) {
			if ((this.LogoffCompleted != null)) {
				System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<ReportingService2005Soap>.InvokeAsyncCompletedEventArgs)(state));
				this.LogoffCompleted(this, new LogoffCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
			}
		}
		
		public void LogoffAsync() {
			this.LogoffAsync(null);
		}
		
		/// <summary>
		/// Lazily builds and caches its three delegates like the other Async methods.
		/// </summary>
		public void LogoffAsync(object userState) {
			if ((this.onBeginLogoffDelegate == null)) {
				this.onBeginLogoffDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.BeginOperationDelegate(this.OnBeginLogoff);
			}
			if ((this.onEndLogoffDelegate == null)) {
				this.onEndLogoffDelegate = new System.ServiceModel.ClientBase<ReportingService2005Soap>.EndOperationDelegate(this.OnEndLogoff);
			}
			if ((this.onLogoffCompletedDelegate == null)) {
				this.onLogoffCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnLogoffCompleted);
			}
			// No argument array is needed, since Logoff has no inputs.
			base.InvokeAsync(this.onBeginLogoffDelegate, null, this.onEndLogoffDelegate, this.onLogoffCompletedDelegate, userState);
		}

		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		CreateModelResponse ReportingService2005Soap.CreateModel(CreateModelRequest request) {
			// Sends a CreateModel message through the channel.
			return base.Channel.CreateModel(request);
		}
		
		/// <summary>
		/// Blocking call that copies five inputs, including the raw Definition bytes, into one
		/// request. Warnings from the response come back through the out parameter, alongside the
		/// returned header.
		/// </summary>
		public ServerInfoHeader CreateModel(BatchHeader BatchHeader, string Model, string Parent, byte[] Definition, Property[] Properties, out Warning[] Warnings) {
			CreateModelRequest inValue = new CreateModelRequest();
			inValue.BatchHeader = BatchHeader;
			inValue.Model = Model;
			inValue.Parent = Parent;
			inValue.Definition = Definition;
			inValue.Properties = Properties;
			CreateModelResponse retVal = ((ReportingService2005Soap)(this)).CreateModel(inValue);
			Warnings = retVal.Warnings;
			return retVal.ServerInfoHeader;
		}
		
		[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
		System.IAsyncResult ReportingService2005Soap.BeginCreateModel(CreateModelRequest request, System.AsyncCallback callback, object asyncState) {
			// Starts a CreateModel call on the channel with a fully built request message; the
			// result is collected later with the matching IAsyncResult.
			return base.Channel.BeginCreateModel(request, callback, asyncState);
		}
	}
}
