/*
 * Loads one puzzle from an XML text asset under Resources/quesdata. getQues turns a question
 * number into a file name, ReadXML parses the asset text, and ParseXML copies the difficulty and
 * two 81-cell grids into public fields.
 */
using UnityEngine;
using System.Xml;


// XMLファイルから問題データを読み込む
// 問題単位でひとつのXMLを読む

public class gmQuesXml {

  public bool isFileInput;

  public string dirname = "quesdata";
  public string fname = "q0000";
  public int[] answer = new int[81];
  public int[] hint = new int[81];

  public int difficult;

  private XmlDocument xmlDoc;

  public void getQues( int qno ) {

    // Numbers are clamped to 0..299, and file names are one-based, so qno 41 loads q0042.
    if ( qno < 0 ) { qno = 0; }
    if ( qno >= 300 ) { qno = 299; }

    libGame.log("getQues"+qno.ToString());

    // Only the first call loads anything; later calls return without reading until isFileInput is
    // set back to false.
    if ( isFileInput == false ) {
      isFileInput = true;

      fname = string.Format("q{0:0000}", qno+1 );

      libGame.log("file input " + fname );
      xmlDoc = ReadXML();
      ParseXML(xmlDoc);
    }
  }

  private XmlDocument ReadXML() {
    TextAsset tres = Resources.Load("quesdata/"+fname) as TextAsset;
    libGame.log("fullpath " + tres.text);

    XmlDocument xmlDoc = new XmlDocument();
    xmlDoc.XmlResolver = null;
    xmlDoc.LoadXml(tres.text);

    return xmlDoc;
  }

  private void ParseXML(XmlDocument xmlDoc) {

    XmlNode node = xmlDoc.FirstChild;
    Debug.Log("FirstChild " + node.InnerText );

    XmlNodeList nodeList = xmlDoc.GetElementsByTagName("string");
    int tagIndex = 0;

    foreach (XmlNode seitoNode in nodeList)
    {
      // Tags named string are read by position: first the difficulty, then 81 space-separated
      // answers, then 81 hints. Any later tags are ignored.
      if ( tagIndex == 0 ) {
        difficult = int.Parse( seitoNode.InnerText );
      } else
      if ( tagIndex == 1 ) {
        string[] pizza = seitoNode.InnerText.Split(' ');
        for( int n = 0; n < 9*9; n++ ) {
          answer[n] = int.Parse( pizza[n] );
        }
      } else
      if ( tagIndex == 2 ) {
        string[] pizza = seitoNode.InnerText.Split(' ');
        for( int n = 0; n < 9*9; n++ ) {
          hint[n] = int.Parse( pizza[n] );
        }
      }

      tagIndex++;

      Debug.Log(seitoNode.InnerText ?? "");
    }
  }
}
