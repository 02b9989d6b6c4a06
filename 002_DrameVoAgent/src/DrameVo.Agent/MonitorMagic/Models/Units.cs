namespace DrameVo.Agent.MonitorMagic.Models
{
    /// <summary>
    /// Units of measurement for Metadata.
    /// </summary>
    public static class Units
    {
        /// <summary>
        /// Hops, identifies a network hop or router hop count in network diagnostics.
        /// </summary>
        public const string Hops = "hops";

        /// <summary>
        /// denotes milliseconds, a unit of time used in network latency and response time measurements.
        /// </summary>
        public const string Milliseconds = "ms";

        /// <summary>
        /// Percent, a unit of measurement representing a percentage value.
        /// </summary>
        public const string Percent = "%";

        /// <summary>
        /// Bytes, a unit of measurement representing a single byte of data.
        /// </summary>
        public const string Bytes = "bytes";

        /// <summary>
        /// Kilobytes, a unit of measurement representing 1,000 bytes of data.
        /// </summary>
        public const string Kilobytes = "KB";

        /// <summary>
        /// Megabytes, a unit of measurement representing 1,000,000 bytes of data.
        /// </summary>
        public const string Megabytes = "MB";

        /// <summary>
        /// Gigabytes, a unit of measurement representing 1,000,000,000 bytes of data.
        /// </summary>
        public const string Gigabytes = "GB";

        /// <summary>
        /// Terabytes, a unit of measurement representing 1,000,000,000,000 bytes of data.
        /// </summary>
        public const string Terabytes = "TB";

        /// <summary>
        /// Petabytes, a unit of measurement representing 1,000,000,000,000,000 bytes of data.
        /// </summary>
        public const string Petabytes = "PB";

        /// <summary>
        /// Exabytes, a unit of measurement representing 1,000,000,000,000,000,000 bytes of data.
        /// </summary>
        public const string Exabytes = "EB";

        /// <summary>
        /// Zettabytes, a unit of measurement representing 1,000,000,000,000,000,000,000 bytes of data.
        /// </summary>
        public const string Zettabytes = "ZB";

        /// <summary>
        /// Yottabytes, a unit of measurement representing 1,000,000,000,000,000,000,000,000 bytes of data.
        /// </summary>
        public const string Yottabytes = "YB";

        /// <summary>
        /// bps - represents bits per second, a unit of data transfer rate.
        /// </summary>
        public const string BitsPerSecond = "bps";

        /// <summary>
        /// kilobits per second - a unit of data transfer rate.
        /// </summary>
        public const string KilobitsPerSecond = "Kbps";

        /// <summary>
        /// megabits per second - a unit of data transfer rate.
        /// </summary>
        public const string MegabitsPerSecond = "Mbps";

        /// <summary>
        /// gigabits per second - a unit of data transfer rate.
        /// </summary>
        public const string GigabitsPerSecond = "Gbps";

        /// <summary>
        /// terabits per second - a unit of data transfer rate.
        /// </summary>
        public const string TerabitsPerSecond = "Tbps";

        /// <summary>
        /// petabits per second - a unit of data transfer rate.
        /// </summary>
        public const string PetabitsPerSecond = "Pbps";

        /// <summary>
        /// "Ebps" - denotes exabits per second - a unit of data transfer rate.
        /// </summary>
        public const string ExabitsPerSecond = "Ebps";

        /// <summary>
        /// Zbps - denotes zettabits per second - a unit of data transfer rate.
        /// </summary>
        public const string ZettabitsPerSecond = "Zbps";

        /// <summary>
        /// Ybps - denotes yottabits per second - a unit of data transfer rate.
        /// </summary>
        public const string YottabitsPerSecond = "Ybps";

        /// <summary>
        /// pps - packets per second, a unit of data traffic rate.
        /// </summary>
        public const string PacketsPerSecond = "pps";

        /// <summary>
        /// fps - frames per second, used in network monitoring and video streaming.
        /// </summary>
        public const string FramesPerSecond = "fps";

        /// <summary>
        /// ops - operations per second, used to measure the rate at which operations occur.
        /// </summary>
        public const string OperationsPerSecond = "ops";

        /// <summary>
        /// opm - operations per minute, an operational rate measurement.
        /// </summary>
        public const string OperationsPerMinute = "opm";

        /// <summary>
        /// oph - operations per hour, an operational rate measurement.
        /// </summary>
        public const string OperationsPerHour = "oph";

        /// <summary>
        /// opd - operations per day, an operational rate measurement.
        /// </summary>
        public const string OperationsPerDay = "opd";

        /// <summary>
        /// opmo - operations per month, an operational rate measurement.
        /// </summary>
        public const string OperationsPerMonth = "opmo";

        /// <summary>
        /// opy - operations per year, an operational rate measurement.
        /// </summary>
        public const string OperationsPerYear = "opy";

        /// <summary>
        /// degrees Celsius, a unit of temperature measurement.
        /// </summary>
        public const string Celsius = "°C";

        /// <summary>
        /// degrees Fahrenheit, a unit of temperature measurement.
        /// </summary>
        public const string Fahrenheit = "°F";

        /// <summary>
        /// Kelvin, a unit of temperature measurement where 0 K is absolute zero.
        /// </summary>
        public const string Kelvin = "K";

        /// <summary>
        /// meters, a unit of length.
        /// </summary>
        public const string Meters = "m";

        /// <summary>
        /// kilometers, a unit of length.
        /// </summary>
        public const string Kilometers = "km";

        /// <summary>
        /// centimeters, a unit of length.
        /// </summary>
        public const string Centimeters = "cm";

        /// <summary>
        /// millimeters, a unit of length.
        /// </summary>
        public const string Millimeters = "mm";

        /// <summary>
        /// micrometers, a unit of length.
        /// </summary>
        public const string Micrometers = "µm";

        /// <summary>
        /// nanometers, a unit of length.
        /// </summary>
        public const string Nanometers = "nm";

        /// <summary>
        /// picometers, a unit of length.
        /// </summary>
        public const string Picometers = "pm";

        /// <summary>
        /// femtometers, a unit of length.
        /// </summary>
        public const string Femtometers = "fm";

        /// <summary>
        /// attometers, a unit of length.
        /// </summary>
        public const string Attometers = "am";

        /// <summary>
        /// zeptometers, a unit of length.
        /// </summary>
        public const string Zeptometers = "zm";

        /// <summary>
        /// yoctometers, a unit of length.
        /// </summary>
        public const string Yoctometers = "ym";

        /// <summary>
        /// inches, a unit of length.
        /// </summary>
        public const string Inches = "in";

        /// <summary>
        /// feet, a unit of length.
        /// </summary>
        public const string Feet = "ft";

        /// <summary>
        /// yards, a unit of length.
        /// </summary>
        public const string Yards = "yd";

        /// <summary>
        /// miles, a unit of length.
        /// </summary>
        public const string Miles = "mi";

        /// <summary>
        /// nautical miles, a unit of length.
        /// </summary>
        public const string NauticalMiles = "nmi";

        /// <summary>
        /// "ls" - denotes light-seconds, a unit of length.
        /// </summary>
        public const string LightSeconds = "ls";

        /// <summary>
        /// "ly" - denotes light-years, a unit of length.
        /// </summary>
        public const string LightYears = "ly";

        /// <summary>
        /// kilograms, a unit of mass.
        /// </summary>
        public const string Kilograms = "kg";

        /// <summary>
        /// grams, a unit of mass.
        /// </summary>
        public const string Grams = "g";

        /// <summary>
        /// milligrams, a unit of mass.
        /// </summary>
        public const string Milligrams = "mg";

        /// <summary>
        /// micrograms, a unit of mass.
        /// </summary>
        public const string Micrograms = "µg";

        /// <summary>
        /// nanograms, a unit of mass.
        /// </summary>
        public const string Nanograms = "ng";

        /// <summary>
        /// picograms, a unit of mass.
        /// </summary>
        public const string Picograms = "pg";

        /// <summary>
        /// femtograms, a unit of mass.
        /// </summary>
        public const string Femtograms = "fg";

        /// <summary>
        /// attograms, a unit of mass.
        /// </summary>
        public const string Attograms = "ag";

        /// <summary>
        /// zeptograms, a unit of mass.
        /// </summary>
        public const string Zeptograms = "zg";

        /// <summary>
        /// yoctograms, a unit of mass.
        /// </summary>
        public const string Yoctograms = "yg";

        /// <summary>
        /// pounds, a unit of mass.
        /// </summary>
        public const string Pounds = "lb";

        /// <summary>
        /// ounces, a unit of mass.
        /// </summary>
        public const string Ounces = "oz";

        /// <summary>
        /// tons, a unit of mass.
        /// </summary>
        public const string Tons = "t";

        /// <summary>
        /// Newton-meters, a unit of torque.
        /// </summary>
        public const string NewtonMeters = "N·m";
        
        /// <summary>
        /// foot-pounds, a unit of torque.
        /// </summary>
        public const string FootPounds = "ft·lb";

        /// <summary>
        /// inch-pounds, a unit of torque.
        /// </summary>
        public const string InchPounds = "in·lb";

        /// <summary>
        /// kilometers per hour, a unit of speed.
        /// </summary>
        public const string KilometersPerHour = "km/h";

        /// <summary>
        /// meters per second, a unit of speed.
        /// </summary>
        public const string MetersPerSecond = "m/s";

        /// <summary>
        /// miles per hour, a unit of speed.
        /// </summary>
        public const string MilesPerHour = "mph";

        /// <summary>
        /// knots, a unit of speed.
        /// </summary>
        public const string Knots = "kn";

        /// <summary>
        /// feet per second, a unit of speed.
        /// </summary>
        public const string FeetPerSecond = "ft/s";

        /// <summary>
        /// meters per second squared, a unit of acceleration.
        /// </summary>
        public const string MetersPerSecondSquared = "m/s²";

        /// <summary>
        /// feet per second squared, a unit of acceleration.
        /// </summary>
        public const string FeetPerSecondSquared = "ft/s²";

        /// <summary>
        /// kilometers per second squared, a unit of acceleration.
        /// </summary>
        public const string KilometersPerSecondSquared = "km/s²";

        /// <summary>
        /// miles per second squared, a unit of acceleration.
        /// </summary>
        public const string MilesPerSecondSquared = "mi/s²";

        /// <summary>
        /// meters per second cubed, a unit of jerk.
        /// </summary>
        public const string MetersPerSecondCubed = "m/s³";

        /// <summary>
        /// feet per second cubed, a unit of jerk.
        /// </summary>
        public const string FeetPerSecondCubed = "ft/s³";

        /// <summary>
        /// "au" - denotes astronomical units, a unit of length.
        /// </summary>
        public const string AstronomicalUnits = "au";

        /// <summary>
        /// parsecs, a unit of length.
        /// </summary>
        public const string Parsecs = "pc";

        /// <summary>
        /// Represents a count of items (e.g. lists)
        /// </summary>
        public const string Count = "#";

        /// <summary>
        /// Represents a voltage level, measured in volts (V).
        /// </summary>
        public const string Volts = "V";

        /// <summary>
        /// Represents an electric current, measured in amperes (A).
        /// </summary>
        public const string Amps = "A";

        /// <summary>
        /// milliamps, a unit of electric current.
        /// </summary>
        public const string Milliamps = "mA";

        /// <summary>
        /// microamps, a unit of electric current.
        /// </summary>
        public const string Microamps = "µA";

        /// <summary>
        /// nanamps, a unit of electric current.
        /// </summary>
        public const string Nanamps = "nA";

        /// <summary>
        /// picamps, a unit of electric current.
        /// </summary>
        public const string Picamps = "pA";

        /// <summary>
        /// femtoamps, a unit of electric current.
        /// </summary>
        public const string Femtoamps = "fA";

        /// <summary>
        /// ohms, a unit of electric resistance.
        /// </summary>
        public const string Ohms = "Ω";

        /// <summary>
        /// Represents a capacitance level, measured in farads (F).
        /// </summary>
        public const string Farads = "F";

        /// <summary>
        /// Represents an inductance level, measured in henrys (H).
        /// </summary>
        public const string Henrys = "H";

        /// <summary>
        /// Represents a frequency level, measured in Hertz (Hz).
        /// </summary>
        public const string Hertz = "Hz";

        /// <summary>
        /// radians, a unit of phase angle.
        /// </summary>
        public const string Radians = "rad";

        /// <summary>
        /// degrees, a unit of phase angle.
        /// </summary>
        public const string Degrees = "°";

        /// <summary>
        /// steradians, a unit of phase angle.
        /// </summary>
        public const string Steradians = "sr";

        /// <summary>
        /// Represents a Newton, a unit of force.
        /// </summary>
        public const string Newtons = "N";

        /// <summary>
        /// Represents a Pascal, a unit of pressure.
        /// </summary>
        public const string Pascals = "Pa";

        /// <summary>
        /// Represents a Joule, a unit of energy.
        /// </summary>
        public const string Joules = "J";

        /// <summary>
        /// Represents a Watt, a unit of power.
        /// </summary>
        public const string Watts = "W";

        /// <summary>
        /// Represents a Coulomb, a unit of electric charge.
        /// </summary>
        public const string Coulombs = "C";

        /// <summary>
        /// Represents a Volts per meter, a unit of electric field strength.
        /// </summary>
        public const string VoltsPerMeter = "V/m";

        /// <summary>
        /// lumens, a unit of luminous flux.
        /// </summary>
        public const string Lumens = "lm";

        /// <summary>
        /// lux, a unit of illuminance.
        /// </summary>
        public const string Lux = "lx";

        /// <summary>
        /// becquerels, a unit of radioactive decay.
        /// </summary>
        public const string Becquerels = "Bq";

        /// <summary>
        /// grays, a unit of absorbed dose.
        /// </summary>
        public const string Grays = "Gy";

        /// <summary>
        /// sieverts, a unit of dose equivalent.
        /// </summary>
        public const string Sieverts = "Sv";

        /// <summary>
        /// katals, a unit of catalytic activity.
        /// </summary>
        public const string Katals = "kat";

        /// <summary>
        /// tesla, a unit of magnetic flux density.
        /// </summary>
        public const string Tesla = "T";

        /// <summary>
        /// weber, a unit of magnetic flux.
        /// </summary>
        public const string Weber = "Wb";

        /// <summary>
        /// decibels, a logarithmic unit used to express the ratio of two values of a physical quantity.
        /// </summary>
        public const string Decibels = "dB";

        /// <summary>
        /// decibels-milliwatt, a unit of power level used in telecommunications and signal processing.
        /// </summary>
        public const string DecibelsMilliwatt = "dBm";
    }
}
