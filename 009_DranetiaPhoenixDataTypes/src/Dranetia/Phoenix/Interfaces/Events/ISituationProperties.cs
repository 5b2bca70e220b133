namespace Dranetia.Phoenix.Interfaces.Events
{
    /// <summary>
    /// Details of an event that fill the placeholders of an analytic situation's caption
    /// ({AnalyticBehaviorName}, {CountThreshold}, {ObjectType}). Each returns null or empty when unknown.
    /// </summary>
    public interface ISituationProperties
    {
        string GetAnalyticBehaviorName();

        string GetCountThreshold();

        string GetAnalyticObjectType();
    }
}
