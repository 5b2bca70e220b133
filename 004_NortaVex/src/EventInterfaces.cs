namespace NortaVex {
    
    
    /// <summary>
    /// Event interfaces of the five source interfaces, implemented by the event providers. The
    /// members are the add_/remove_ methods the providers hold, written as plain methods because
    /// C# cannot implement event accessors with methods.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface IFTMiddleware_Event {
        void add_notifySourceRegistered(IFTMiddleware_notifySourceRegisteredEventHandler value);
        void remove_notifySourceRegistered(IFTMiddleware_notifySourceRegisteredEventHandler value);
        void add_notifyAlarmAcknowledged(IFTMiddleware_notifyAlarmAcknowledgedEventHandler value);
        void remove_notifyAlarmAcknowledged(IFTMiddleware_notifyAlarmAcknowledgedEventHandler value);
    }
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface IFTMiddleware2_Event {
        void add_notifyItemRegistered(IFTMiddleware2_notifyItemRegisteredEventHandler value);
        void remove_notifyItemRegistered(IFTMiddleware2_notifyItemRegisteredEventHandler value);
        void add_notifyItemDeregistered(IFTMiddleware2_notifyItemDeregisteredEventHandler value);
        void remove_notifyItemDeregistered(IFTMiddleware2_notifyItemDeregisteredEventHandler value);
        void add_notifySystemRegistered(IFTMiddleware2_notifySystemRegisteredEventHandler value);
        void remove_notifySystemRegistered(IFTMiddleware2_notifySystemRegisteredEventHandler value);
        void add_notifySystemDeregistered(IFTMiddleware2_notifySystemDeregisteredEventHandler value);
        void remove_notifySystemDeregistered(IFTMiddleware2_notifySystemDeregisteredEventHandler value);
        void add_notifyAlarmAcknowledged(IFTMiddleware2_notifyAlarmAcknowledgedEventHandler value);
        void remove_notifyAlarmAcknowledged(IFTMiddleware2_notifyAlarmAcknowledgedEventHandler value);
    }
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface IFTTrigger_Event {
        void add_triggerOutput(IFTTrigger_triggerOutputEventHandler value);
        void remove_triggerOutput(IFTTrigger_triggerOutputEventHandler value);
        void add_triggerEvent(IFTTrigger_triggerEventEventHandler value);
        void remove_triggerEvent(IFTTrigger_triggerEventEventHandler value);
    }
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface IFTTrigger2_Event {
        void add_triggerOutput(IFTTrigger2_triggerOutputEventHandler value);
        void remove_triggerOutput(IFTTrigger2_triggerOutputEventHandler value);
        void add_triggerEvent(IFTTrigger2_triggerEventEventHandler value);
        void remove_triggerEvent(IFTTrigger2_triggerEventEventHandler value);
    }
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public interface IFTMessages_Event {
        void add_displayMessage(IFTMessages_displayMessageEventHandler value);
        void remove_displayMessage(IFTMessages_displayMessageEventHandler value);
    }
}
