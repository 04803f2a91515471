/*
 * Switches the garage decal menu between a side panel, category panels and two back buttons,
 * playing the button click on each change. Opening panels logs a Unity Analytics custom event with
 * an empty parameter dictionary. Each method also sets the static VinilsPosition.vinilColor.
 * False, while the side panel is open, turns off touch placement of decals and lets the color
 * picker recolor them. True turns placement back on.
 */
using UnityEngine;
using UnityEngine.Analytics;
using System.Collections.Generic;


public class selectVinil : MonoBehaviour {

	/// <summary>
	/// AllDeActive calls SetActive on every one of these, so all need to be assigned.
	/// </summary>
	public GameObject backButton, backButton2, sideVinil, color, circle, figure, flag, flame, 
	line, logo, number, shield, skull, spot, square, star, symbol, text, tile, wing;

	/// <summary>
	/// Closes the side panel and hands touch back to decal placement; every category method starts
	/// with it.
	/// </summary>
	public void BackSideVinil () 
	{
		sideVinil.SetActive (false);
		backButton.SetActive (false);
        VinilsPosition.vinilColor = true;
		SoundGarage.PlayButtonClick ();
	}	
	
	/// <summary>
	/// Returns from a category to the side panel. SideSelect reopens it, setting vinilColor false
	/// and logging its event, and then every category panel and the second back button are hidden.
	/// </summary>
	public void BackVinil()
	{
		SideSelect ();

		color.SetActive (false);
		circle.SetActive (false);
		figure.SetActive (false);
		flag.SetActive (false);
		flame.SetActive (false);
		line.SetActive (false);
		logo.SetActive (false);
		number.SetActive (false);
		shield.SetActive (false);
		skull.SetActive (false);
		spot.SetActive (false);
		square.SetActive (false);
		star.SetActive (false);
		symbol.SetActive (false);
		text.SetActive (false);
		tile.SetActive (false);
		wing.SetActive (false);
		backButton2.SetActive (false);

		SoundGarage.PlayButtonClick ();
	}

	/// <summary>
	/// Setting vinilColor false stops touch placement in VinilsPosition and lets a decal with
	/// colorVinil take the picker color.
	/// </summary>
	public void SideSelect () 
	{
		sideVinil.SetActive (true);
		backButton.SetActive (true);
        VinilsPosition.vinilColor = false;
		SoundGarage.PlayButtonClick ();
		Analytics.CustomEvent ("open panel select of type vinils",new Dictionary<string, object>());
	}

	/// <summary>
	/// Same pattern as each category method below: close the side panel (vinilColor true), show its
	/// own panel and backButton2, and log an event named after the category.
	/// </summary>
	public void ColorSelect () 
	{
		BackSideVinil ();		
		color.SetActive (true);
		backButton2.SetActive (true);
		SoundGarage.PlayButtonClick ();
		Analytics.CustomEvent ("open panel select color vinils",new Dictionary<string, object>());
	}

	public void CircleSelect ()
	{
		BackSideVinil ();
		circle.SetActive (true);
		backButton2.SetActive (true);
		SoundGarage.PlayButtonClick ();
		Analytics.CustomEvent ("open panel select circle vinils",new Dictionary<string, object>());
	}

	public void FigureSelect ()
	{
		BackSideVinil ();
		figure.SetActive (true);
		SoundGarage.PlayButtonClick ();
		backButton2.SetActive (true);
		Analytics.CustomEvent ("open panel select figure vinils",new Dictionary<string, object>());
	}

	public void FlagSelect ()
	{
		BackSideVinil ();
		flag.SetActive (true);
		backButton2.SetActive (true);
		SoundGarage.PlayButtonClick ();
		Analytics.CustomEvent ("open panel select flag vinils",new Dictionary<string, object>());
	}

	public void FlameSelect ()
	{
		BackSideVinil ();
		flame.SetActive (true);
		backButton2.SetActive (true);
		SoundGarage.PlayButtonClick ();
		Analytics.CustomEvent ("open panel select flame vinils",new Dictionary<string, object>());
	}

	public void LineSelect ()
	{
		BackSideVinil ();
		line.SetActive (true);
		backButton2.SetActive (true);
		SoundGarage.PlayButtonClick ();
		Analytics.CustomEvent ("open panel select line vinils",new Dictionary<string, object>());
	}

	public void LogoSelect ()
	{
		BackSideVinil ();
		logo.SetActive (true);
		backButton2.SetActive (true);
		SoundGarage.PlayButtonClick ();
		Analytics.CustomEvent ("open panel select logo vinils",new Dictionary<string, object>());
	}

	public void NumberSelect ()
	{
		BackSideVinil ();
		number.SetActive (true);
		backButton2.SetActive (true);
		SoundGarage.PlayButtonClick ();
		Analytics.CustomEvent ("open panel select number vinils",new Dictionary<string, object>());
	}

	public void ShieldSelect ()
	{
		BackSideVinil ();
		shield.SetActive (true);
		backButton2.SetActive (true);
		SoundGarage.PlayButtonClick ();
		Analytics.CustomEvent ("open panel select shield vinils",new Dictionary<string, object>());
	}

	public void SkullSelect ()
	{
		BackSideVinil ();
		skull.SetActive (true);
		backButton2.SetActive (true);
		SoundGarage.PlayButtonClick ();
		Analytics.CustomEvent ("open panel select skull vinils",new Dictionary<string, object>());
	}

	public void SpotSelect ()
	{
		BackSideVinil ();
		spot.SetActive (true);
		backButton2.SetActive (true);
		SoundGarage.PlayButtonClick ();
		Analytics.CustomEvent ("open panel select spot vinils",new Dictionary<string, object>());
	}

	public void SquareSelect ()
	{
		BackSideVinil ();
		square.SetActive (true);
		backButton2.SetActive (true);
		SoundGarage.PlayButtonClick ();
		Analytics.CustomEvent ("open panel select square vinils",new Dictionary<string, object>());
	}

	public void StarSelect ()
	{
		BackSideVinil ();
		star.SetActive (true);
		backButton2.SetActive (true);
		SoundGarage.PlayButtonClick ();
		Analytics.CustomEvent ("open panel select star vinils",new Dictionary<string, object>());
	}

	public void SymbolSelect ()
	{
		BackSideVinil ();
		symbol.SetActive (true);
		backButton2.SetActive (true);
		SoundGarage.PlayButtonClick ();
		Analytics.CustomEvent ("open panel select symbol vinils",new Dictionary<string, object>());
	}

	public void TextSelect ()
	{
		BackSideVinil ();
		text.SetActive (true);
		backButton2.SetActive (true);
		SoundGarage.PlayButtonClick ();
		Analytics.CustomEvent ("open panel select text vinils",new Dictionary<string, object>());
	}

	public void TileSelect ()
	{
		BackSideVinil ();
		tile.SetActive (true);
		backButton2.SetActive (true);
		SoundGarage.PlayButtonClick ();
		Analytics.CustomEvent ("open panel select tile vinils",new Dictionary<string, object>());
	}

	public void WingSelect ()
	{
		BackSideVinil ();
		wing.SetActive (true);
		backButton2.SetActive (true);
		SoundGarage.PlayButtonClick ();
		Analytics.CustomEvent ("open panel select wing vinils",new Dictionary<string, object>());
	}

    /// <summary>
    /// Leaves the whole menu closed, with vinilColor true so touch placement of decals works again.
    /// </summary>
    public void AllDeActive()
    {
        VinilsPosition.vinilColor = true;
        color.SetActive(false);
        circle.SetActive(false);
        figure.SetActive(false);
        flag.SetActive(false);
        flame.SetActive(false);
        line.SetActive(false);
        logo.SetActive(false);
        number.SetActive(false);
        shield.SetActive(false);
        skull.SetActive(false);
        spot.SetActive(false);
        square.SetActive(false);
        star.SetActive(false);
        symbol.SetActive(false);
        text.SetActive(false);
        tile.SetActive(false);
        wing.SetActive(false);
        backButton2.SetActive(false);
        sideVinil.SetActive(false);
        backButton.SetActive(false);

        SoundGarage.PlayButtonClick();
    }
}
