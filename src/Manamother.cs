/*
 * Tracks mana from 0 to 100 with nine band images and five objects. Mouse release hides the image
 * for the band mana is in before spending 2, then hides each object whose threshold mana has
 * reached. A Mana-tagged collision refills, caps the value and reshows the band image and the
 * objects whose thresholds are met.
 */
using UnityEngine;
using UnityEngine.UI;
public class Manamother: MonoBehaviour {

public int mana=100;
public Image image1;
public Image image2;
public Image image3;
public Image image4;
public Image image5;
public Image image6;
public Image image7;
public Image image8;
public Image image9;
public GameObject GameObject1;
public GameObject GameObject2;
public GameObject GameObject3;
public GameObject GameObject4;
public GameObject GameObject5;
void OnMouseUp(){
	// The clamp only acts on the next click, so -2 can persist after mana drains.
	if(mana<0){
	mana=0;
	}
// Example: mana 100 hides nothing and falls to 98; at 98 image1 is hidden and mana falls to 96.
if(mana>=90 && mana<100) 	image1.active=false;
if(mana>=80 && mana<90) 	image2.active=false;
if(mana>=70 && mana<80) 	image3.active=false;
if(mana>=60 && mana<70) 	image4.active=false;
if(mana>=50 && mana<60) 	image5.active=false;
if(mana>=40 && mana<50) 	image6.active=false;
if(mana>=30 && mana<40) 	image7.active=false;
if(mana>=20 && mana<30) 	image8.active=false;
if(mana>=10 && mana<20) 	image9.active=false;
	mana-=2;
	if(mana<=0) 	GameObject1.active=false;
	if(mana<=20) 	GameObject2.active=false;
	if(mana<=30) 	GameObject3.active=false;
	if(mana<=40) 	GameObject4.active=false;
	// Example: a click from 52 leaves 50, which hides GameObject5 but keeps GameObject4 shown.
	if(mana<=50) 	GameObject5.active=false;

}
void OnCollisionEnter(Collision boom){
	if(boom.gameObject.tag=="Mana"){
		// This bar refills only 10 per pickup, capped at 100. Example: 95 + 10 gives 100, which
		// shows image1.
		mana+=10;
			if(mana>100){
	 	mana=100;
	 }
		// Only the one band image mana lands in is reshown; images for lower bands are left as
		// they were.
		if(mana>=90 && mana<=100) 	image1.active=true;
		if(mana>=80 && mana<90) 	image2.active=true;
		if(mana>=70 && mana<80) 	image3.active=true;
		if(mana>=60 && mana<70) 	image4.active=true;
		if(mana>=50 && mana<60) 	image5.active=true;
		if(mana>=40 && mana<50) 	image6.active=true;
		if(mana>=30 && mana<40) 	image7.active=true;
		if(mana>=20 && mana<30) 	image8.active=true;
		if(mana>=10 && mana<20) 	image9.active=true;
	// Mana is at least 8 after a refill, so GameObject1 is always reshown.
	if(mana>=0) 	GameObject1.active=true;
	if(mana>=20) 	GameObject2.active=true;
	if(mana>=30) 	GameObject3.active=true;
	if(mana>=40) 	GameObject4.active=true;
	if(mana>=50) 	GameObject5.active=true;
	}
}

      
}
