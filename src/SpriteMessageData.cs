/// <summary>
/// Holds a sprite name, a scale value and a message text, each changeable through its property. The
/// int constructor stores the number through ToString, so MsgText is text whichever constructor is
/// used.
/// </summary>
public class SpriteMessageData
{
    private string m_SpriteName;
    private float m_SpriteScale;
    private string m_MsgText;

    public SpriteMessageData(string spriteName, float spriteScale, string msgText)
    {
        m_SpriteName = spriteName;
        m_SpriteScale = spriteScale;
        m_MsgText = msgText;
    }

    public SpriteMessageData(string spriteName, float spriteScale, int msgValue)
    {
        m_SpriteName = spriteName;
        m_SpriteScale = spriteScale;
        m_MsgText = msgValue.ToString();
    }

    public string SpriteName
    {
        get { return m_SpriteName; }
        set { m_SpriteName = value; }
    }

    public float SpriteScale
    {
        get { return m_SpriteScale; }
        set { m_SpriteScale = value; }
    }

    public string MsgText
    {
        get { return m_MsgText; }
        set { m_MsgText = value; }
    }
}
