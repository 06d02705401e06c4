// Stand-in for NGUI's DoNotObfuscateNGUI attribute: a plain marker, read by nothing here.
public class DoNotObfuscateNGUI : System.Attribute {
}
