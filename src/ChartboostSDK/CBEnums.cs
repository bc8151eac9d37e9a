namespace ChartboostSDK {
	public enum CBStatusBarBehavior {
		/// <summary>
		/// Ignore is 0, so it is the default value of this enum.
		/// </summary>
		Ignore,				// Ignore the status bar.
		RespectButtons,		// Respect the safe area of the status bar while still displaying navigation buttons.
		Respect				// Respect the safe area of the status bar without navigation buttons.
	}
	
	/** Overview:
		CBClickError is used in the didFailToRecordClick delegate to record the method that previously failed
    
      
        CBClickError.UriInvalid    - the URI was null, empty, or whitespaces
        CBClickError.UriUnrecognized    - the URI scheme is not a valid Chartboost scheme 
        CBClickError.AgeGateFailure    - the age gate failed, which prevents URIs from being handled.
        CBClickError.Internal    - an error occured internally within Chartboost
    */
	public enum CBClickError {
		/// <summary>
		/// UriInvalid is 0, so it is also the default value of a CBClickError.
		/// </summary>
		UriInvalid,
		UriUnrecognized,
		AgeGateFailure,
		Internal
	}
	
	/** Overview:
		CBLevelType is used with the reportLevelComplete method to record player progress.
     
     Types:
        HIGHEST_LEVEL_REACHED  This is a sequential level and is the highest level the user has been on.
        CURRENT_AREA  This is a sequential level but the user is currently on this level
        CHARACTER_LEVEL   character level
        OTHER_SEQUENTIAL  any other sequential event
        OTHER_NONSEQUENTIAL   an event that doesn't fit into the other categories

    */
	public enum CBLevelType {
		/// <summary>
		/// Numbering starts at 1, so the later members are 2 to 5 and 0 is not a defined level
		/// type.
		/// </summary>
		HIGHEST_LEVEL_REACHED = 1,
		CURRENT_AREA,
		CHARACTER_LEVEL,
		OTHER_SEQUENTIAL,
		OTHER_NONSEQUENTIAL
	}
}
