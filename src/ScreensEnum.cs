public enum ScreensEnum
{
	None,
	IntroScreen,
	PermissionPopupScreen,
	ModeSelectionScreen,
	PlayerSelectionScreen,
	OpponentSelectionScreen,
	PreMatchSelectionScreen,
	BookieScreen
}
