namespace myknobctrl
{
    /// <summary>
    /// Positions of the time knob. Gear_50us is the slow gear whose time per division the time-base
    /// combo chooses.
    /// </summary>
    public enum KnobVoltagetimeGears
    {
        Gear_20ns = 0,
        Gear_50ns = 1,
        Gear_100ns = 2,
        Gear_250ns = 3,
        Gear_500ns = 4,
        Gear_1us = 5,
        Gear_2_5us = 6,
        Gear_5us = 7,
        Gear_25us = 8,
        Gear_50us = 9
    }
}
