/*
 * Sets this object's Text once at start to the goal sentence for LevelManager.selectedLevelno,
 * covering levels 1 to 80; any other number, including 0, matches no case and leaves the text as
 * authored. A few cases also set the alignment, and cases that don't keep whatever alignment the
 * component already has. Others start lines with tabs, spaces or explicit \n breaks, which shift
 * or wrap the sentence inside the text box.
 */
using UnityEngine;
using UnityEngine.UI;
public class LevelDescription : MonoBehaviour {

	int level;

	Text txt_level_description;
	// Use this for initialization
	void Start () {
	
		// The selection is read only here, so changing it later does not refresh the text.
		level = LevelManager.selectedLevelno;
			
		// The Text must sit on this same object; for levels 1 to 80, a missing one makes the first
		// assignment fail.
		txt_level_description = GetComponent <Text> ();
		// C# forbids falling through from a non-empty case, so each level keeps its own block
		// ending in break, even where sentences repeat; editing one case never changes another.
		switch(level)
		{
		// Case numbers are the same selectedLevelno that LevelController prints in Level_no, so
		// case n describes the level labelled n.
		case 1 :
			{
				txt_level_description.text = "Make the ball touch the ground";
				break;

			}

		case 2:
			{
				txt_level_description.text = "Tilt the Object otherside";
				break;
			}

		case 3:
			{
				txt_level_description.text = "Make the balls touch the walls";
				break;
			}

		case 4:
			{
				txt_level_description.text = "Make the ball touch the left wall";
				break;
			}

		case 5:
			{
				txt_level_description.text = "Make the ball touch the right wall";
				break;
			}

		case 6:
			{
				// Repeats level 5's sentence and, like it, sets no alignment.
				txt_level_description.text = "Make the ball touch the right wall";
				break;
			}
		case 7:
			{
				txt_level_description.text = "Place the ball in the container";
				break;
			}
		
		case 8:
			{
				txt_level_description.text = "Place the ball in the container";
				break;
			}
		case 9:
			{
				txt_level_description.text = "Place the ball in the container";
				break;
			}
		case 10:
			{
				txt_level_description.text = "Get the ball out of the bowl";
				break;
			
			}

		case 11:
			{
				txt_level_description.text = "Make the ball touch the right wall";
				break;


			}
		case 12:
			{
				txt_level_description.text = "Place the ball in the container";
				break;

			}
		case 13:
			{
				txt_level_description.text = "Get the ball out of the container";
				break;
			}
		case 14:
			{
				txt_level_description.text = "Place the balls in the containers";
				break;
			}
		case 15:
			{
				txt_level_description.text = "Turn the glass upside down";
				break;
			}
		case 16 :
			{
				txt_level_description.text= "Make the ball touch the right wall";
				break;
			}
		case 17:
			{
				txt_level_description.text = "Make the ball to go inside the tunnel";
				break;
			}
		case 18:
			{
				txt_level_description.text = "Make the balls touch each other";
				break;
			}
		case 19:
			{
				txt_level_description.text = "Place the ball in the container";
				break;
			}
		case 20:
			{
				txt_level_description.text = "Place the ball in the roof";
				break;
			}
		case 21:
			{
				txt_level_description.text = "Place the ball in the bowl";
				break;
			}
		case 22:
			{
				txt_level_description.text = "Make the ball touch left wall";
				break;
			}
		case 23:
			{
				txt_level_description.text = "Make the ball touch the left wall";
				break;
			}
		case 24:
			{
				txt_level_description.text = "Make the ball touch the right wall";
				break;
			}
		case 25:
			{
				txt_level_description.text = "Place the ball in the container";
				break;
			}
		case 26:
			{
				// Eight tabs and four spaces lead each of the two lines, shifting both sideways
				// while the alignment stays as authored.
				txt_level_description.text = "\t\t\t\t\t\t\t\t    Place the ball \n\t\t\t\t\t\t\t\t    in the container";
				break;
			}
		case 27:
			{
				txt_level_description.text = "Place the ball in the container";
				break;
			}
		case 28:
			{
				// The explicit \n breaks before "wall", and upper-left anchoring keeps both lines
				// flush to the left edge.
				txt_level_description.text = "Make the ball touch the left \nwall";
				txt_level_description.alignment = TextAnchor.UpperLeft;
				break;
			}
		case 29:
			{
				txt_level_description.text = "Place the ball in the container";
				break;
			}
		case 30:
			{
				txt_level_description.text = "Make the ball touch the right wall";
				break;
			}
		case 31:
			{
				txt_level_description.text = "Place the ball in the container";
				break;
			}
		case 32:
			{
				// The space after \n becomes a leading space on the second line; with upper-right
				// anchoring both lines end at the right edge.
				txt_level_description.text = "Make the ball touch \n the right wall";
				txt_level_description.alignment = TextAnchor.UpperRight;
				break;
			}
		case 33:
			{
				txt_level_description.text = "Place the ball in the container";
				break;
			}
		case 34:
			{
				txt_level_description.text = "Make the ball touch the left wall";
				break;
			}
		case 35:
			{
				txt_level_description.text = "Place the ball in the container";
				break;
			}
		case 36:
			{
				// Upper-right anchoring, as for level 32, with a break before the last two words.
				txt_level_description.text = "Make the blue ball the touch \nthe ground";
				txt_level_description.alignment = TextAnchor.UpperRight ;
				break;
			}
		case 37:
			{
				// Four tabs and a space lead this sentence; with no alignment set, they alone move
				// it.
				txt_level_description.text = "\t\t\t\t Make the ball touch the left wall";
				break;
			}
		case 38:
			{
				// Leading spaces on both lines plus upper-left anchoring inset the text by one
				// space from the left edge.
				txt_level_description.text = " Make the ball touch the left \n wall";
				txt_level_description.alignment = TextAnchor.UpperLeft ;
				break;
			}
		case 39:
			{
				txt_level_description.text = "Place the ball in the container";
				// The only case that sets UpperCenter, overriding whatever alignment the component
				// had.
				txt_level_description.alignment = TextAnchor.UpperCenter;
				break;
			}
		case 40:
			{
				txt_level_description.text = "Place the ball in the container";
				break;
			}
		case 41:
			{
				txt_level_description.text = "Place the ball in the container";
				break;
			}
		case 42:
			{
				txt_level_description.text = "Place the ball in the container";
				break;
			}
		case 43:
			{
				txt_level_description.text = "Place the ball in the container";
				break;
			}
		case 44:
			{
				// Two leading tabs shift the sentence without wrapping it.
				txt_level_description.text = "\t\tPlace the ball in the container";
				break;
			}
		case 45:
			{
				txt_level_description.text = "Place the balls in the containers";
				break;
			}
		case 46:
			{
				txt_level_description.text = "Replace the red ball with the blue ball";
				break;
			}
		case 47:
			{
				// Like level 38, each line starts with a space under upper-left anchoring.
				txt_level_description.text = " Place the ball \n in the container";
				txt_level_description.alignment = TextAnchor.UpperLeft;
				break;
			}
		case 48:
			{
				// Same layout as level 47: a break after "touch" and upper-left anchoring.
				txt_level_description.text = " Make the ball touch\n the left wall";
				txt_level_description.alignment = TextAnchor.UpperLeft;
				break;
			}
		case 49:
			{
				// A space then four tabs lead the sentence, with no alignment change.
				txt_level_description.text = " \t\t\t\tMake the ball touch the left wall";
				break;
			}
		case 50:
			{
				txt_level_description.text = " Make the ball touch the left wall";
				break;
			}


		case 51:
			{
				txt_level_description.text = "Place the ball in the container";
				break;
			}
		case 52:
			{
				txt_level_description.text = "Make the ball touch the left wall";
				break;
			}
		case 53:
			{
				// Break before "the right wall" with upper-right anchoring, matching levels 32 and
				// 36.
				txt_level_description.text = "Make the ball touch\n the right wall";
				txt_level_description.alignment = TextAnchor.UpperRight;
				break;
			}
		case 54:
			{
				txt_level_description.text = "Make the ball touch the top wall";
				break;
			}
		case 55:
			{
				txt_level_description.text = "Place the ball in the container";
				break;
			}
		case 56:
			{
				txt_level_description.text = "Place the ball in the container";
				break;
			}
		case 57:
			{
				txt_level_description.text = "Place the ball in the container";
				break;
			}
		case 58:
			{
				txt_level_description.text = "Place the ball in the container";
				break;
			}
		case 59:
			{
				txt_level_description.text = "Make the blue ball touch the floor";
				break;
			}
		case 60:
			{
				txt_level_description.text = "Place the ball in the container";
				break;
			}
		case 61:
			{
				txt_level_description.text = "Touch the roof with any object";
				break;
			}
		case 62:
			{
				txt_level_description.text = "Make the ball touch the right wall";
				break;
			}
		case 63: 
			{
				txt_level_description.text = "Place the ball in the container";
				break;
			}
		case 64:
			{
				txt_level_description.text = "Place the ball in the container";
				break;
			}
		case 65:
			{
				txt_level_description.text = "Make the blue ball touch the right wall";
				break;
			}
		case 66:
			{
				txt_level_description.text = "Make the ball touch the right wall";
				break;
			}
		case 67:
			{
				txt_level_description.text = "Make the ball touch the right wall";
				break;
			}
		case 68:
			{
				txt_level_description.text = "Make the ball touch the floor";
				break;
			}
		case 69:
			{
				txt_level_description.text = "Make the ball touch the right wall";
				break;
			}
		case 70:
			{
				txt_level_description.text = "Place any object in the container";
				break;
			}
		case 71:
			{
				txt_level_description.text = "Make the ball touch the roof";
				break;
			}


		case 72: 
			{
				txt_level_description.text = "Place the ball in the container";
				break;
			}
		case 73:
			{
				txt_level_description.text = "Place any object in the container";
				break;
			}
		case 74:
			{
				txt_level_description.text = "Place the ball in the container";
				break;
			}
		case 75:
			{
				txt_level_description.text = "Make the blue ball touch the right wall";
				break;
			}
		case 76:
			{
				// Upper-right anchoring again, with the break placed before "in the container".
				txt_level_description.text = "Place the ball \nin the container";
				txt_level_description.alignment = TextAnchor.UpperRight;
				break;
			}
		case 77:
			{
				txt_level_description.text = "Place any object in the container";
				break;
			}
		case 78:
			{
				txt_level_description.text = "Make the ball touch the floor";
				break;
			}
		case 79: 
			{
				txt_level_description.text = "Place the ball in the container";
				break;
			}
		case 80:
			{
				// Five tabs lead the first line and a space plus four tabs lead the second, so
				// under upper-left anchoring the two lines start at different offsets.
				txt_level_description.text = "\t\t\t\t\tMake the ball \n \t\t\t\ttouch the roof";
				txt_level_description.alignment = TextAnchor.UpperLeft;
				break;
			}

			
		}
	}
}
