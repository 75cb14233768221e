using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : GameTest
{
	/// <summary>
	/// Enabled state of the button on every object tagged Player, in the order the search returns
	/// them.
	/// </summary>
	static bool[] Buttons() { return GameObject.FindGameObjectsWithTag("Player").Select(b => b.GetComponent<tk2dButton>().enabled).ToArray(); }

	[Fact]
	public void TappingACardOpensItAndLoadSwitchesSceneHalfASecondLater()
	{
		Scene_LoadSelection menu = Program.Menu();
		Engine.Run(0.02f);
		// Card 2 stores flavour 2, opens the card and shows only the third button; the tagged
		// buttons stay disabled while the card is open, 0.1 s later too.
		menu.OnclickMecuCard_Method(2);
		Assert.Equal(2, Fruite_controller.fruite_value);
		Assert.True(menu.menu_card.activeSelf);
		Assert.Equal(new[] { false, false, true }, menu.btn.Select(b => b.activeSelf));
		Assert.DoesNotContain(true, Buttons());
		Engine.Run(0.1f);
		Assert.DoesNotContain(true, Buttons());
		// Load waits before switching: nothing is logged at 0.46 s, and the scene is loaded by
		// 0.52 s.
		menu.OnclickLoad_Method();
		Engine.Run(0.46f);
		Assert.DoesNotContain("[scene]", Output);
		Engine.Run(0.06f);
		Assert.Equal("Favourite_slush", SceneManager.loaded);
	}

	[Fact]
	public void ButtonsComeBackOnlyOnceCardAndRewardPanelAreBothClosed()
	{
		Scene_LoadSelection menu = Program.Menu();
		Engine.Run(0.02f);
		menu.OnclickMecuCard_Method(1);
		// Closing the card while the reward panel is open keeps the buttons disabled; they come
		// back only once both are closed and another 0.02 s has run.
		menu.Reward_panel.SetActive(true);
		menu.menu_card.SetActive(false);
		Engine.Run(0.02f);
		Assert.DoesNotContain(true, Buttons());
		menu.Reward_panel.SetActive(false);
		Engine.Run(0.02f);
		Assert.DoesNotContain(false, Buttons());
	}

	[Fact]
	public void RecipeBookTurnsToTheNextPagesAndBack()
	{
		Selected_Scene book = Program.Menu().book.GetComponent<Selected_Scene>();
		Engine.Run(0.02f);
		// Next swaps the arrow buttons at once, then the page turns over time: at 0.26 s it is at
		// 46.8 degrees and the third right page is still hidden, by 0.32 s only that page is
		// shown, and by 0.82 s the left pages and the turning page are hidden.
		book.OnClicNext();
		Assert.Equal(new[] { false, true }, new[] { book.Next_Btn.activeSelf, book.Previous_Btn.activeSelf });
		Engine.Run(0.26f);
		Assert.Equal(46.8, book.Bountry_page.transform.localEulerAngles.y, 1);
		Assert.False(book.Right_page[2].activeSelf);
		Engine.Run(0.06f);
		Assert.Equal(new[] { false, false, true }, book.Right_page.Select(p => p.activeSelf));
		Engine.Run(0.5f);
		Assert.Equal(new[] { false, true, false }, book.Left_Page.Select(p => p.activeSelf).Append(book.Bountry_page.activeSelf));
		// Previous swaps the arrows back; after 1.02 s the first right and left pages are shown,
		// the page is back at 0 degrees, and each button press played one click.
		book.OnClickPrevious();
		Assert.Equal(new[] { true, false }, new[] { book.Next_Btn.activeSelf, book.Previous_Btn.activeSelf });
		Engine.Run(1.02f);
		Assert.Equal(new[] { true, false, false }, book.Right_page.Select(p => p.activeSelf));
		Assert.Equal(new[] { true, false }, book.Left_Page.Select(p => p.activeSelf));
		Assert.Equal(0, book.Bountry_page.transform.localEulerAngles.y, 1);
		Assert.Equal(2, Output.Split("[sound] click").Length - 1);
	}
}

public class MachineTests : GameTest
{
	[Fact]
	public void ChosenGlassIsFilledWithTheChosenFlavour()
	{
		// Flavour 2 sets the grape sprites; the cup animation is on at 0.38 s and off by 0.42 s.
		PickFlavour(2);
		SlushMainController machine = Program.Machine();
		Engine.Run(0.38f);
		Assert.True(machine.cup_content.GetComponent<Animator>().enabled);
		Engine.Run(0.04f);
		Assert.False(machine.cup_content.GetComponent<Animator>().enabled);
		Assert.Equal(new[] { "grape_icon", "grape_recipe", "grape_layer_1", "grape_layer_2" },
			new[] { machine.fruite, machine.juice_image, machine.layer_Png[0], machine.layer_Png[1] }.Select(i => i.sprite.name));
		// Glass 3 sets the front sprite and shows the Next button; moving on hides the glass panel
		// and shows the machine with the matching glass sprite.
		machine.OnclickGlassMethod(3);
		Assert.Equal("glass_3_front", machine.glass_front.sprite.name);
		Assert.True(machine.NextItem_btn.activeSelf);
		machine.onClickNextMachine();
		Assert.Equal(new[] { false, true }, new[] { machine.galss_obj.activeSelf, machine.Machine_obj.activeSelf });
		Assert.Equal("glass_3_machine", machine.Glass_Front.sprite.name);
		// Pouring starts a looping machine sound; the juice is at 0.3 after one second and full by
		// 3.4 s, when the next button appears, the layer, loop and line animation stop, and the
		// three hit particles play in order.
		machine.OnclicJuice_Function();
		AudioSource audio = GameObject.Find("Sound_Manager").GetComponent<AudioSource>();
		Assert.True(audio.loop);
		Assert.Contains("[sound] machine_pour", Output);
		Engine.Run(1);
		Assert.Equal(0.3, machine.juice_image.fillAmount, 2);
		Assert.False(machine.Next_Scene.activeSelf);
		Engine.Run(2.4f);
		Assert.Equal(1, machine.juice_image.fillAmount);
		Assert.True(machine.Next_Scene.activeSelf);
		Assert.False(machine.layer.activeSelf);
		Assert.False(audio.loop);
		Assert.False(machine.slush_line.GetComponent<Animator>().enabled);
		Assert.Contains("[particles] hit_1 play\n[particles] hit_2 play\n[particles] hit_3 play", Output.Replace("\r", ""));
	}
}

public class DecorationTests : GameTest
{
	/// <summary>
	/// Calls the slush's trigger directly with the item's collider, as if the item had been dropped
	/// on the drink.
	/// </summary>
	static void Enter(Decoration_Controller decoration, GameObject item)
	{
		decoration.Slush.GetComponent<Slush_Decorate>().OnTriggerEnter2D(item.GetComponent<Collider2D>());
	}

	[Fact]
	public void StepsGoFromStrawToTraysToTapToDrink()
	{
		// Card 3 gives the lime sprites to both glass and slush; moving on hides the straw panel
		// and both hands and shows the decoration panel.
		Decoration_Controller decoration = Decorate(3);
		Assert.Equal(new[] { "lime_slush", "lime_slush" }, new[] { decoration.glass_sprite.sprite.name, decoration.Slush.sprite.name });
		decoration.hand1.SetActive(true);
		decoration.OnClickDecoRtionNext();
		Assert.Equal(new[] { false, false, false, true }, new[] { decoration.StrawDta, decoration.hand, decoration.hand1, decoration.Decoration_Dta }.Select(o => o.activeSelf));
		GameObject cherry = Item(decoration, 0);
		// Tray numbers start at 1: tray 2 leaves only the second tray shown.
		decoration.onClickItemTray(2);
		Assert.Equal(new[] { false, true, false }, decoration.tray.Select(t => t.activeSelf));
		Enter(decoration, cherry);
		// Moving to drinking shows the tap button, turns on the glass collider, turns off the
		// cap's and the placed cherry's colliders, and hides every tray.
		decoration.Tap_TodrinkNext();
		Assert.True(decoration.tappbtn.activeSelf);
		Assert.True(decoration.decorationglass.GetComponent<BoxCollider2D>().enabled);
		Assert.False(decoration.cap.GetComponent<PolygonCollider2D>().enabled);
		Assert.False(cherry.GetComponent<BoxCollider2D>().enabled);
		Assert.DoesNotContain(decoration.tray, t => t.activeSelf);
	}

	[Fact]
	public void StrawTouchingTheGlassIsTheOnlyStrawShown()
	{
		Decoration_Controller decoration = Decorate(1);
		// Pressing a straw swaps the first hand for the second; touching the glass leaves only the
		// last two straws shown, removes every Glass-tagged object, shows next, hides the hand,
		// and plays a sound then particles.
		Straw_Add straw = decoration.StrawDta.transform.GetChild(1).GetComponent<Straw_Add>();
		decoration.straw[0].SetActive(true);
		straw.OnMouseDown();
		Assert.Equal(new[] { false, true }, new[] { decoration.hand.activeSelf, decoration.hand1.activeSelf });
		straw.OnTriggerEnter2D(decoration.decorationglass.GetComponent<Collider2D>());
		Assert.Equal(new[] { false, false, true, true }, decoration.straw.Select(s => s.activeSelf));
		Assert.Empty(GameObject.FindGameObjectsWithTag("Glass"));
		Assert.True(decoration.next.activeSelf);
		Assert.False(decoration.hand1.activeSelf);
		Assert.Contains("[sound] straw_add\n[particles] hit play", Output.Replace("\r", ""));
	}

	[Fact]
	public void StrawTouchingAnotherTagChangesNothing()
	{
		Decoration_Controller decoration = Decorate(1);
		// The cap isn't the glass, so no straw or next button appears, Glass-tagged objects stay
		// and no sound plays.
		decoration.StrawDta.transform.GetChild(0).GetComponent<Straw_Add>().OnTriggerEnter2D(decoration.cap.GetComponent<Collider2D>());
		Assert.DoesNotContain(decoration.straw.Append(decoration.next), s => s.activeSelf);
		Assert.NotEmpty(GameObject.FindGameObjectsWithTag("Glass"));
		Assert.DoesNotContain("[sound]", Output);
	}

	[Fact]
	public void ToppingPressedAndDraggedOntoTheDrinkStaysOnIt()
	{
		Decoration_Controller decoration = Decorate(1);
		decoration.OnClickDecoRtionNext();
		GameObject cherry = Item(decoration, 0);
		// The tray is scaled 2 so the copy's scale of 0.8 is checked in the tray's own space.
		decoration.tray[0].transform.localScale = new Vector3(2, 2, 1);
		// Pressing leaves a clone in the tray at the item's slot and moves the pressed item to the
		// mouse.
		Transform copy = Program.Press(cherry);
		Assert.Equal("cherry(Clone)", copy.gameObject.name);
		Assert.Same(decoration.tray[0].transform, copy.parent);
		Assert.Equal("(-80, 0, 0) (0.8, 0.8, 1)", copy.localPosition + " " + copy.localScale);
		Assert.Equal(Input.mousePosition.ToString(), cherry.transform.position.ToString());
		// Dropped on the drink, the item moves under toppings at a fixed place and scale, draws in
		// front at order 40, and its tray drag is replaced by Drag2, followed by one sound and two
		// particle effects.
		Enter(decoration, cherry);
		Assert.Equal("toppings", cherry.transform.parent.gameObject.name);
		Assert.Equal("(0, 50, 0) (0.5, 0.5, 0)", cherry.transform.localPosition + " " + cherry.transform.localScale);
		Assert.Equal(40, cherry.GetComponent<Canvas>().sortingOrder);
		Assert.Null(cherry.GetComponent<Drag_Decorate>());
		Assert.IsType<Drag2>(cherry.GetComponent<Drag>());
		Assert.Matches(@"\[sound\] effect_[12]\s+\[particles\] gud play\s+\[particles\] lite play", Output);
	}

	[Fact]
	public void ToppingEnteringTwiceKeepsOneDrag2()
	{
		Decoration_Controller decoration = Decorate(1);
		GameObject cherry = Item(decoration, 0);
		// Entering twice adds one Drag2: once it is destroyed no Drag of any kind is left.
		Enter(decoration, cherry);
		Enter(decoration, cherry);
		Object.Destroy(cherry.GetComponent<Drag2>());
		Assert.Null(cherry.GetComponent<Drag>());
	}

	[Fact]
	public void ToppingOfAnotherTagChangesNothing()
	{
		Decoration_Controller decoration = Decorate(1);
		// The spoon isn't tagged Fruite, so it stays in the tray with its tray drag, gets no Drag2
		// and plays nothing.
		GameObject spoon = Item(decoration, 2);
		Enter(decoration, spoon);
		Assert.Same(decoration.tray[0].transform, spoon.transform.parent);
		Assert.NotNull(spoon.GetComponent<Drag_Decorate>());
		Assert.Null(spoon.GetComponent<Drag2>());
		Assert.DoesNotContain("[sound]", Output);
	}
}

public class DrinkingTests : GameTest
{
	/// <summary>
	/// Decorates card 1, drops the cherry on the drink and moves to drinking, returning the glass's
	/// drinking component.
	/// </summary>
	static TaptoDrink ReadyToDrink()
	{
		Decoration_Controller decoration = Decorate(1);
		decoration.Slush.GetComponent<Slush_Decorate>().OnTriggerEnter2D(Item(decoration, 0).GetComponent<Collider2D>());
		decoration.Tap_TodrinkNext();
		return decoration.decorationglass.GetComponent<TaptoDrink>();
	}

	/// <summary>
	/// The placed topping's image, the first child under the drink's counter.
	/// </summary>
	static Image Topping(TaptoDrink drinking) { return drinking.SlushCount.transform.GetChild(0).GetComponent<Image>(); }

	[Fact]
	public void HoldingTheGlassDrinksItEmpty()
	{
		TaptoDrink drinking = ReadyToDrink();
		// Holding drinks 0.3 of the slush and 0.9 of the topping in one second; by 3.4 s the slush
		// is empty, next and tap-again are shown, the glass stops taking taps, the loop ends, and
		// the star particles play before the level-complete sound.
		drinking.OnMouseDown();
		Engine.Run(1);
		Assert.Equal(0.7, drinking.SlushImage.fillAmount, 2);
		Assert.Equal(0.1, Topping(drinking).fillAmount, 2);
		Assert.False(drinking.nextBtn.activeSelf);
		Engine.Run(2.4f);
		Assert.Equal(0, drinking.SlushImage.fillAmount);
		Assert.True(drinking.nextBtn.activeSelf);
		Assert.True(drinking.taptoagian.activeSelf);
		Assert.False(drinking.taptodrink.GetComponent<BoxCollider2D>().enabled);
		Assert.False(GameObject.Find("Sound_Manager").GetComponent<AudioSource>().loop);
		Assert.Matches(@"\[particles\] star_1 play\s+\[particles\] star_2 play\s+\[sound\] level_complete", Output);
	}

	[Fact]
	public void ReleasingPausesAndTapAgainRefills()
	{
		TaptoDrink drinking = ReadyToDrink();
		drinking.OnMouseDown();
		Engine.Run(0.5f);
		// Half a second held then a second released leaves 0.85, so nothing is drunk while
		// released; tapping again refills both images, hides tap-again and re-enables taps.
		drinking.OnMouseUp();
		Engine.Run(1);
		Assert.Equal(0.85, drinking.SlushImage.fillAmount, 2);
		drinking.againeat();
		Assert.Equal(new[] { 1f, 1f }, new[] { drinking.SlushImage.fillAmount, Topping(drinking).fillAmount });
		Assert.False(drinking.taptoagian.activeSelf);
		Assert.True(drinking.taptodrink.GetComponent<BoxCollider2D>().enabled);
	}
}

public class SoundAndSpinnerTests : GameTest
{
	[Fact]
	public void EachEffectPlaysItsClipAndOnlyStopLoopTimeClearsTheLoop()
	{
		Sound_Effect sound = Program.SoundManager();
		Engine.Run(0.02f);
		AudioSource audio = sound.GetComponent<AudioSource>();
		// The blender turns the loop on and StopLoopTime turns it off; none of the later effects
		// clears the loop again.
		sound.BlenderMethod();
		Assert.True(audio.loop);
		sound.StopLoopTime();
		Assert.False(audio.loop);
		sound.OvenStart_Method();
		sound.OvenCompllteMethod();
		sound.fruiteCut_Method();
		sound.strawAdd_Method();
		sound.LevelComplete_Method();
		sound.WaterPouring_Method();
		sound.MachinePornig_Method();
		sound.DinkEating_Sound();
		sound.SlushPouring_Method();
		sound.Drag_SoundPlay();
		sound.Click_SoundPlay();
		sound.effect_SoundPlay();
		Assert.True(audio.loop);
		// Each call writes one clip in call order; the bracketed patterns accept either of two
		// clips for those effects.
		Assert.Matches("^blender oven_start oven_complete cut_[12] straw_add level_complete water_pour machine_pour drinking slush_pour drag_[12] click_[12] effect_[12]$",
			string.Join(" ", Output.Split('\n', System.StringSplitOptions.RemoveEmptyEntries).Select(l => l.Trim().Replace("[sound] ", ""))));
	}

	[Fact]
	public void SpinnerTurnsWithoutEnd()
	{
		// The spinner keeps turning by -200 degrees each second, and the angle keeps adding up
		// past -360 rather than wrapping.
		Z spinner = Program.Add<Z>("spinner");
		Engine.Run(1);
		Assert.Equal(-200, spinner.transform.rotation.eulerAngles.z, 1);
		Engine.Run(1);
		Assert.Equal(-400, spinner.transform.rotation.eulerAngles.z, 1);
	}
}
