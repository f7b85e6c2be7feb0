/*
 * When setPos is called, wraps text at spaces into lines of at most 25 characters and writes them
 * to the TextMesh. Start only logs the renderer's half-width.
 */
using UnityEngine;

public class setTextMeshSas : MonoBehaviour {

	public TextMesh textMesh;


	public string text;





	bool setPosit;

	float rowLimit = 3.9f;

	void Start () {


		setPosit = false;

		print (textMesh.gameObject.GetComponent<Renderer> ().bounds.extents.x);




	}

	public void setPos () {


		textMesh.text = ResolveTextSize (text, 25);



	}




	string ResolveTextSize(string input, int lineLength) {

		// Split string by char " "         
		string[] words = input.Split(" "[0]);

		// Prepare result
		string result = string.Empty;

		// Temp line string
		string line = string.Empty;

		// for each all words        
		foreach(string s in words)
		{
			// Append current word into line
			string longerLine = line + " " + s;



			// If line length is bigger than lineLength
			if (longerLine.Length > lineLength)
			{

				// Append current line into result
				result += line + "\n";
				// Remain word append into new line
				line = s;
			}
			// Append current word into line
			else {
				line = longerLine;
			}
		}

		// Append last line into result   
		result += line;

		// Remove first " " char
		return result.Substring(1, result.Length-1);
	}









}
