/*
 * Identifies every menu and popup screen. None comes first, so default(Menu) is None with value 0.
 * The values are implicit ordinals, so inserting a member anywhere but the end shifts the numeric
 * value of every member after it.
 */
namespace Zaltarex.UI
{
	public enum Menu
	{
		None,
		StartScreenMenu,
		GameGuiMenu,
		PauseMenu,
		ModesMenu,
		ShopMainMenu,
		ShopCoinsMenu,
		ShopBlobsMenu,
		ShopWeaponsMenu,
		ShopCustomizeMenu,
		SettingsMenu,
		GameOverMenu,
		CreditsMenu,
		StatisticsMenu,
		ExitPopup,
		BoostersPopup,
		TutorialPopup,
		SurvivalTutorialPopup,
		BuySurvivalPopup,
		ParasiteTutorialPopup,
		BuyParasitePopup,
		RateUsPopup,
		LevelUpPopup,
		FacebookLoginGiftPopup,
		SaveMePopup,
		GetBlobsPopup,
		InsufficientFundsPopup,
		InformationPopup,
		StarterPackPopup,
		HighscoreMenu,
		GoToShopPopup,
		BuyNormalPopup,
		FacebookLikeUsPopup,
		StaticAdPopup,
		RewardedVideoAdPopup,
		InterstitialPopupMenu,
		CrossPromoVideoPopup,
		CrossPromoImagePopup,
		UpdateGamePopup
	}
}
