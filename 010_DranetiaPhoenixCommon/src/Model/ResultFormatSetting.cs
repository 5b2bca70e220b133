namespace Dranetia.Phoenix.Common.Model
{
    /// <summary>
    /// One paragraph of a bulleted-list dialog: the lines shown as bullets.
    /// </summary>
    public class ResultFormatSetting
    {
        public string[] BulletedText { get; set; }
    }
}
