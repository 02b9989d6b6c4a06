/*
 * Enumerates achievements, each with an explicit number from 1 to 74 and an AchievementDetails
 * attribute giving a title, a one-line description and a string array of one to five short texts.
 * Most members also carry one or more Attributes.AchievementAwardOn attributes. Each of these
 * pairs an entity type with an HTTP method name: POST, PATCH, DELETE or GET. Sixteen members carry
 * no such attribute, so this file ties them to no type and method pair. Checked member by member,
 * no type and method pair appears on two members, so any given pair leads to at most one
 * achievement.
 */
namespace DrameVo.Data
{
    /// <summary>
    /// Every value is written out, so reordering or inserting members leaves existing numbers
    /// unchanged. No member is 0, so default(Achievement) and any uninitialised field of this type
    /// match no named member.
    /// </summary>
    public enum Achievement
    {
        /// <summary>
        /// The text arrays differ in length: this one has a single entry, while
        /// ReportSchedule_Update and ReportSchedule_Execute have five. Anything indexing into them
        /// cannot assume a fixed count.
        /// </summary>
        [AchievementDetails("Goldfish", "You reset your password", new string[] { "Thank you for using a password so secure, even you don't know what it is." })]
        Person_PasswordReset = 1,

        [AchievementDetails("Diary", "You created a Schedule", new string[] { "May this be the first of many.", "Getting into the swing of it.", "Whoa there.", "There's no stopping you now." })]
        [Attributes.AchievementAwardOn(typeof(ReportSchedule), "POST")]
        ReportSchedule_Create = 2,

        [AchievementDetails("Perfectionist", "You modified a Schedule", new string[] { "That's better.", "You've definitely got the hang of this.", "Some things just have to be perfect!", "Tweaking nuts and bolts never felt so good", "The ultimate tinkerer" })]
        [Attributes.AchievementAwardOn(typeof(ReportSchedule), "PATCH")]
        ReportSchedule_Update = 3,

        [AchievementDetails("Tidier", "You deleted a Schedule", new string[] { "Some things should just not exist.", "Spring cleaning is not a chore, it's fun!", "Schedules be gone!", "Tidy, tidy, then tidy some more" })]
        [Attributes.AchievementAwardOn(typeof(ReportSchedule), "DELETE")]
        ReportSchedule_Delete = 4,

        /// <summary>
        /// Attribute order on a member carries no meaning in C#, so listing the award attribute
        /// before the details attribute here changes nothing.
        /// </summary>
        [Attributes.AchievementAwardOn(typeof(ReportBatchJob), "POST")]
        [AchievementDetails("Runner", "You ran a Schedule", new string[] { "You can generate system output.", "Practice makes perfect", "Busy! Busy! Busy!", "Your skills have definitely paid off!", "Power user!!" })]
        ReportSchedule_Execute = 5,

        /// <summary>
        /// Export and clone of schedules, Report Studio use and both login members (9 and 34) have
        /// no award attribute, so no type and method pair selects them here.
        /// </summary>
        [AchievementDetails("Exporter", "You exported a Schedule", new string[] { "You can export Schedules." })]
        ReportSchedule_Export = 6,

        [AchievementDetails("Dolly", "You cloned a Schedule", new string[] { "You can clone Schedules.", "Sheep ahoy! How many Dolly's it that now?", "Attack of the Clones!" })]
        ReportSchedule_Clone = 7,

        [AchievementDetails("Dev", "You used Report Studio to run a template", new string[] { "Try again until it works.", "It's not Visual Studio, that's for sure.", "You can now type macros without using the delete key.", "Are you working on the weekends?", "The ultimate Report Studio developer!" })]
        ReportStudio_Execute = 8,

        /// <summary>
        /// One of two login members, the other being Account_Login_V3 at 34. Neither carries an
        /// award attribute.
        /// </summary>
        [AchievementDetails("V3 Beta User", "You logged in to the V3 Beta", new string[] { "Thank you for helping us to get V3 ready." })]
        Account_Login_V3Beta = 9,

        [AchievementDetails("Explorer", "You added a new Connection", new string[] { "Now you can connect to another system", "Everything is connected to something", "More Connections than you can shake a stick at", "We might need faster Internet to handle all those Connections" })]
        [Attributes.AchievementAwardOn(typeof(Connection), "POST")]
        Connection_Create = 10,

        [AchievementDetails("Engineer", "You updated a Connection", new string[] { "That's better.", "Oil, tweak, tighten, adjust. Rinse and repeat", "How did I not get it right the first time?", "It's just perfect now. Oh, wait...!" })]
        [Attributes.AchievementAwardOn(typeof(Connection), "PATCH")]
        Connection_Update = 11,

        [AchievementDetails("Heartbreaker", "You deleted a Connection", new string[] { "Sometimes things just don't work out and Connections need to be broken.", "Who needs all those Connections anyway?", "A Connection should be for life, not just for Christmas", "Anyone? Bueller?...Bueller?...Fry?" })]
        [Attributes.AchievementAwardOn(typeof(Connection), "DELETE")]
        Connection_Delete = 12,

        /// <summary>
        /// FeedbackItem is paired on two separate members: POST selects 13 here and GET selects
        /// Feedback_View at 41.
        /// </summary>
        [AchievementDetails("Reporter", "You submitted feedback", new string[] { "Making ReportMagic even better", "You have really been active!", "Was it a bug or a compliment?" })]
        [Attributes.AchievementAwardOn(typeof(FeedbackItem), "POST")]
        FeedBackItem_Create = 13,

        /// <summary>
        /// The directory members (14 to 16 and 33) and the file members (17 to 19 and 32) all lack
        /// award attributes, so none of them is linked to an entity type and method.
        /// </summary>
        [AchievementDetails("Organiser", "You created a directory", new string[] { "Let's fill the space with awesomeness!", "That's a whole lotta content right there", "New hard drives have been ordered", "We might need a bigger data centre" })]
        Directory_Create = 14,

        [AchievementDetails("Maintainer", "You renamed a directory", new string[] { "Thank you for tidying up.", "Can't make your mind up, eh?", "You say potato, I say pot-ah-to", "I used to be indecisive, but now I'm not so sure" })]
        Directory_Rename = 15,

        [AchievementDetails("Cleaner", "You deleted a directory", new string[] { "Sure you don't need that anymore?", "It's gone, but never forgotten", "It was definitely empty, right?", "Going boldly where no directory has gone before" })]
        Directory_Delete = 16,

        [AchievementDetails("Registrar", "You renamed a file", new string[] { "Thank you for tidying up" })]
        File_Rename = 17,

        [AchievementDetails("Eraser", "You deleted a file", new string[] { "Into the void!!!", "Really should add a recycle bin", "They were just rubbish", "They were so Trashy!", "Cancel those new hard drives" })]
        File_Delete = 18,

        [AchievementDetails("Content Creator", "You uploaded a file", new string[] { "Can't wait to see what you uploaded!", "Who said 1's and 0's were boring?", "Creativity is intelligence having fun...", "Create with the heart, build with the mind", "Creativity is a continual surprise" })]
        File_Upload = 19,

        /// <summary>
        /// Person has the full POST, PATCH, DELETE set at 20 to 22. Person_PasswordReset at 1 has
        /// no pairing at all.
        /// </summary>
        [AchievementDetails("Extrovert", "You added a user", new string[] { "Thank you for introducing ReportMagic to others.", "It's getting warm in here", "Enough users for a football team" })]
        [Attributes.AchievementAwardOn(typeof(Person), "POST")]
        Person_Create = 20,

        [AchievementDetails("Friend", "You updated a user", new string[] { "Thanks for keeping them up to date", "Generosity knows no bounds", "Friends with benefits" })]
        [Attributes.AchievementAwardOn(typeof(Person), "PATCH")]
        Person_Update = 21,

        [AchievementDetails("Highlander", "You removed a user", new string[] { "Keep going! There can be only one", "Hello? Hello?...it's lonely in here" })]
        [Attributes.AchievementAwardOn(typeof(Person), "DELETE")]
        Person_Delete = 22,

        /// <summary>
        /// MacroParameterDefault follows the same set at 23 to 25; for example, a PATCH on
        /// MacroParameterDefault selects 24.
        /// </summary>
        [AchievementDetails("Inventor", "You added a default macro parameter", new string[] { "Thanks for setting things up!", "Buttery smooth...", "Just the way I like it!" })]
        [Attributes.AchievementAwardOn(typeof(MacroParameterDefault), "POST")]
        MacroParameterDefaults_Create = 23,

        [AchievementDetails("Idealist", "You updated a macro parameter default", new string[] { "Your colleagues might disagree", "What could possibly go wrong?", "ReportMagic is like a box of chocolates" })]
        [Attributes.AchievementAwardOn(typeof(MacroParameterDefault), "PATCH")]
        MacroParameterDefaults_Update = 24,

        [AchievementDetails("Destroyer", "You deleted a macro parameter default", new string[] { "Let's hope others don't need that", "It won't be missed...", "Begone!" })]
        [Attributes.AchievementAwardOn(typeof(MacroParameterDefault), "DELETE")]
        MacroParameterDefaults_Delete = 25,

        [AchievementDetails("Ruler", "You added a new role", new string[] { "Divide et impera", "Arbiter elegantiarum" })]
        [Attributes.AchievementAwardOn(typeof(Role), "POST")]
        Role_Create = 26,

        [AchievementDetails("Prosecutor", "You updated a role", new string[] { "Everything is spick-and-span", "I'll be the judge of that" })]
        [Attributes.AchievementAwardOn(typeof(Role), "PATCH")]
        Role_Update = 27,

        [AchievementDetails("Totalitarian", "You removed a role", new string[] { "Tyrant!!!", "A monocracy at its finest" })]
        [Attributes.AchievementAwardOn(typeof(Role), "DELETE")]
        Role_Delete = 28,

        /// <summary>
        /// RoleMembership is paired only for POST and DELETE, at 29 and 30, so a PATCH on it
        /// selects no member here.
        /// </summary>
        [AchievementDetails("Influencer", "You enhanced a user with a role", new string[] { "Hope they use their rights wisely", "They might get too big for their boots", "Getting jiggy with it!" })]
        [Attributes.AchievementAwardOn(typeof(RoleMembership), "POST")]
        RoleMembership_Create = 29,

        [AchievementDetails("Banhammer", "You removed a user's role", new string[] { "Permaban!", "Did they really deserve it?", "You can still be friends" })]
        [Attributes.AchievementAwardOn(typeof(RoleMembership), "DELETE")]
        RoleMembership_Delete = 30,

        /// <summary>
        /// Tenant's pairs are not consecutive: POST is 31, while DELETE is 43 and PATCH is 44.
        /// </summary>
        [AchievementDetails("Founder", "You added a new Tenant", new string[] { "It's nice to help a business grow", "Do we have enough Tenants yet?", "Customer Success have been busy!" })]
        [Attributes.AchievementAwardOn(typeof(Tenant), "POST")]
        Tenant_Create = 31,

        /// <summary>
        /// File_Copy and Directory_Copy are numbered 32 and 33, after unrelated members, so values
        /// do not group by area. Nothing can rely on a numeric range to find all file or directory
        /// members.
        /// </summary>
        [AchievementDetails("Duplicator", "You copied a file", new string[] { "That file is so awesome, we need two!", "That's a lot of copy and pasting", "Gotta love those 1's and 0's" })]
        File_Copy = 32,

        [AchievementDetails("Cloner", "You copied a directory", new string[] { "Copying someone else's homework?", "Attack of the Clones!", "Dolly the sheep would be proud" })]
        Directory_Copy = 33,

        [AchievementDetails("Visitor", "You logged in to ReportMagic", new string[] { "We hope you like ReportMagic", "Nice to see you again", "Come here pretty often, huh?", "You're a part of the furniture now", "Perhaps a holiday is long overdue?" })]
        Account_Login_V3 = 34,

        /// <summary>
        /// ApiToken's POST is 35, while its GET, PATCH and DELETE pairs sit much later at 58, 59
        /// and 60.
        /// </summary>
        [AchievementDetails("Integrator", "You created an API Token", new string[] { "Everyone loves an API", "Feel the Force!", "Do you feel lucky?" })]
        [Attributes.AchievementAwardOn(typeof(ApiToken), "POST")]
        Api_Token_Create = 35,

        /// <summary>
        /// Twelve AchievementAwardOn uses on one member compile only if that attribute allows
        /// multiple uses. POST, PATCH and DELETE on each of the four Certification types all map to
        /// this single value; for example, DELETE on CertificationAnswerOption selects 36.
        /// </summary>
        [AchievementDetails("Top Teacher", "Test their skills", new string[] { "Helping to pass on the knowledge", "Knowledge is power!", "With great power comes great responsibility" })]
        [Attributes.AchievementAwardOn(typeof(Certification), "POST")]
        [Attributes.AchievementAwardOn(typeof(Certification), "PATCH")]
        [Attributes.AchievementAwardOn(typeof(Certification), "DELETE")]
        [Attributes.AchievementAwardOn(typeof(CertificationTopic), "POST")]
        [Attributes.AchievementAwardOn(typeof(CertificationTopic), "PATCH")]
        [Attributes.AchievementAwardOn(typeof(CertificationTopic), "DELETE")]
        [Attributes.AchievementAwardOn(typeof(CertificationQuestion), "POST")]
        [Attributes.AchievementAwardOn(typeof(CertificationQuestion), "PATCH")]
        [Attributes.AchievementAwardOn(typeof(CertificationQuestion), "DELETE")]
        [Attributes.AchievementAwardOn(typeof(CertificationAnswerOption), "POST")]
        [Attributes.AchievementAwardOn(typeof(CertificationAnswerOption), "PATCH")]
        [Attributes.AchievementAwardOn(typeof(CertificationAnswerOption), "DELETE")]
        Certification_Contributor = 36,

        /// <summary>
        /// Only POST on CertificationSession is paired; it has no update or delete pairing.
        /// </summary>
        [AchievementDetails("Lifelong Learner", "Keep on learning!", new string[] { "Never too old to learn a few new tricks." })]
        [Attributes.AchievementAwardOn(typeof(CertificationSession), "POST")]
        Certification_Session_Create = 37,

        /// <summary>
        /// Only PATCH on Setting is paired, so creating or deleting a Setting selects nothing here.
        /// </summary>
        [AchievementDetails("Engine Tinkerer", "The internals are configured", new string[] { "A few tweaks were needed", "The engine is purring!", "Make it so" })]
        [Attributes.AchievementAwardOn(typeof(Setting), "PATCH")]
        Setting_Update = 38,

        /// <summary>
        /// GET pairings, as on Badge, Worker, FeedbackItem and Notification, tie achievements to
        /// reading a type rather than changing it.
        /// </summary>
        [AchievementDetails("Competitor", "You viewed Badges", new string[] { "Try and achieve all the Badges", "There's plenty more Badges to earn", "Keep going!" })]
        [Attributes.AchievementAwardOn(typeof(Badge), "GET")]
        Badge_View = 39,

        /// <summary>
        /// The name mentions workers and jobs, but only GET on Worker is paired.
        /// </summary>
        [AchievementDetails("Caretaker", "You viewed Workers", new string[] { "Is everything running smoothly?", "The wheels haven't fallen off yet", "You really do care" })]
        [Attributes.AchievementAwardOn(typeof(Worker), "GET")]
        Workers_And_Jobs_View = 40,

        [AchievementDetails("Ponderer", "You viewed the Feedback", new string[] { "We love feedback", "We take feedback very seriously", "Nothing to see here...!" })]
        [Attributes.AchievementAwardOn(typeof(FeedbackItem), "GET")]
        Feedback_View = 41,

        /// <summary>
        /// Unlike the neighbouring view members, Files_Search has no award attribute, so no GET on
        /// any type leads to it.
        /// </summary>
        [AchievementDetails("Searcher", "You searched Files", new string[] { "Did you find them?", "Look behind the sofa!", "They're definitely here somewhere" })]
        Files_Search = 42,

        [AchievementDetails("Annihilator", "You deleted a Tenant", new string[] { "We'll surely miss them", "Did you really intend to do that?", "Oh dear! They can always sign up again" })]
        [Attributes.AchievementAwardOn(typeof(Tenant), "DELETE")]
        Tenant_Delete = 43,

        [AchievementDetails("Tweaker", "You updated a Tenant", new string[] { "That'll teach 'em", "They needed a revamp anyway", "You have impeccable taste!" })]
        [Attributes.AchievementAwardOn(typeof(Tenant), "PATCH")]
        Tenant_Update = 44,

        [AchievementDetails("Busy Body", "You viewed Notifications", new string[] { "Keep a watchful eye on the minions", "The comms are up!", "Check your spam folder" })]
        [Attributes.AchievementAwardOn(typeof(Notification), "GET")]
        Notifications_View = 45,

        /// <summary>
        /// Notification is paired for GET at 45 and DELETE at 46 only, with no POST or PATCH
        /// pairing.
        /// </summary>
        [AchievementDetails("Conspirator", "You deleted a Notification", new string[] { "Shhhhhhhhh....", "Silence is golden!", "Hush-a-bye baby..." })]
        [Attributes.AchievementAwardOn(typeof(Notification), "DELETE")]
        Notifications_Delete = 46,

        /// <summary>
        /// DataMagicSync takes 47 to 49 for POST, PATCH and DELETE, separate from the Sync and
        /// SyncVersion members that follow.
        /// </summary>
        [AchievementDetails("Synchronizer", "You created a DataMagicSync", new string[] { "Synchronicity is the intersection of awareness", "Dream big, in sync with your truth", "A meaningful coincidence of events " })]
        [Attributes.AchievementAwardOn(typeof(DataMagicSync), "POST")]
        DataMagicSync_Create = 47,

        [AchievementDetails("Re-Synchronizer", "You updated a DataMagicSync", new string[] { "Synchronicity is everything", "A collaborative arrangement with fate", "The Universe is whispering to you" })]
        [Attributes.AchievementAwardOn(typeof(DataMagicSync), "PATCH")]
        DataMagicSync_Update = 48,

        [AchievementDetails("De-Synchronizer", "You deleted a DataMagicSync", new string[] { "Feeling out of sync?", "Erasing the bitter past...", "Deleting all the reasons to feel good" })]
        [Attributes.AchievementAwardOn(typeof(DataMagicSync), "DELETE")]
        DataMagicSync_Delete = 49,

        /// <summary>
        /// Sync and SyncVersion members are declared in POST, GET, PATCH, DELETE order, so their
        /// values rise in that order: 50 to 53 for Sync and 54 to 57 for SyncVersion.
        /// </summary>
        [AchievementDetails("Sync Creator", "You created a Sync", new string[] { "Making Syncs work" })]
        [Attributes.AchievementAwardOn(typeof(Sync), "POST")]
        Sync_Create = 50,

        [AchievementDetails("Sync Viewer", "You viewed a Sync", new string[] { "Inspecting Syncs" })]
        [Attributes.AchievementAwardOn(typeof(Sync), "GET")]
        Sync_View = 51,

        [AchievementDetails("Sync Reviewer", "You read a Sync", new string[] { "Making Syncs visible" })]
        [Attributes.AchievementAwardOn(typeof(Sync), "PATCH")]
        Sync_Update = 52,

        [AchievementDetails("Sync Destroyer", "You deleted a Sync", new string[] { "Burning bridges" })]
        [Attributes.AchievementAwardOn(typeof(Sync), "DELETE")]
        Sync_Delete = 53,

        [AchievementDetails("Sync Version Creator", "You created a Sync Version", new string[] { "Making Syncs work" })]
        [Attributes.AchievementAwardOn(typeof(SyncVersion), "POST")]
        SyncVersion_Create = 54,

        [AchievementDetails("Sync Version Reviewer", "You read a Sync Version", new string[] { "Making Syncs visible" })]
        [Attributes.AchievementAwardOn(typeof(SyncVersion), "GET")]
        SyncVersion_View = 55,

        [AchievementDetails("Sync Version Reviewer", "You modified a Sync Version", new string[] { "Making Syncs work better" })]
        [Attributes.AchievementAwardOn(typeof(SyncVersion), "PATCH")]
        SyncVersion_Update = 56,

        [AchievementDetails("Sync Version Destroyer", "You deleted a Sync Version", new string[] { "Burning bridges" })]
        [Attributes.AchievementAwardOn(typeof(SyncVersion), "DELETE")]
        SyncVersion_Delete = 57,

        [AchievementDetails("Integration Viewer", "You viewed API Tokens", new string[] { "API Tokens are great", "How many are there now?", "Checking up on those pesky API Tokens" })]
        [Attributes.AchievementAwardOn(typeof(ApiToken), "GET")]
        Api_Token_View = 58,

        [AchievementDetails("Integration Editor", "You modified an API Token", new string[] { "Making integrations work better", "Nuts and bolts truly oiled", "It's what you do with it that counts" })]
        [Attributes.AchievementAwardOn(typeof(ApiToken), "PATCH")]
        Api_Token_Update = 59,

        [AchievementDetails("Integration Destroyer", "You deleted an API Token", new string[] { "Destroyer of worlds", "Integrations begone", "Burning bridges" })]
        [Attributes.AchievementAwardOn(typeof(ApiToken), "DELETE")]
        Api_Token_Delete = 60,

        /// <summary>
        /// Carries no award attribute, so no type and method pair selects it in this file.
        /// </summary>
        [AchievementDetails("Naughty API User", "You attempted to fetch a Connection's password via the API", new string[] { "Unfortunately this is not allowed for normal users...", "You are persistent but only super admins can do this!" })]
        Get_Connection_Password_Clear_Text_Not_Permitted = 61,

        /// <summary>
        /// CachedValue uses POST, PATCH and DELETE at 62 to 64, with no GET pairing.
        /// </summary>
        [AchievementDetails("Cached Value Creator", "You created a Cached Value", new string[] { "This stash will come in handy", "The hoard is hidden well", "A stockpile of golden treasure" })]
        [Attributes.AchievementAwardOn(typeof(CachedValue), "POST")]
        Cached_Value_Create = 62,

        [AchievementDetails("Cached Value Updater", "You updated a Cached Value", new string[] { "What was wrong with it?", "Not a moment too soon...", "Ka-Ching! (get it?)" })]
        [Attributes.AchievementAwardOn(typeof(CachedValue), "PATCH")]
        Cached_Value_Update = 63,

        [AchievementDetails("Cached Value Destroyer", "You deleted a Cached Value", new string[] { "Gone but not forgotten", "Thanks for the memories", "Well and truly expunged" })]
        [Attributes.AchievementAwardOn(typeof(CachedValue), "DELETE")]
        Cached_Value_Delete = 64,

        /// <summary>
        /// AuditLog, Project, ProjectIssue and EventManagerPayload each have only a GET pairing,
        /// numbered 65 to 68 in that order.
        /// </summary>
        [AchievementDetails("Inspector", "You viewed the Audit Logs", new string[] { "Inspector Gadget", "Inspector Frost", "Inspector Morse" })]
        [Attributes.AchievementAwardOn(typeof(AuditLog), "GET")]
        Audit_Log_View = 65,

        [AchievementDetails("Curator", "You viewed the Projects", new string[] { "And so it begins... the great project expedition", "You're a project connoisseur now", "If you viewed any more projects, you'd need glasses!", "You've memorized every project. Please get some rest" })]
        [Attributes.AchievementAwardOn(typeof(Project), "GET")]
        ProMagic_Projects_View = 66,

        [AchievementDetails("Troubleshooter", "You viewed the Issues", new string[] { "Welcome to the wonderful world of problems", "Issues? You think you have issues...", "You've seen more issues than a therapist!", "Time to put on your detective hat" })]
        [Attributes.AchievementAwardOn(typeof(ProjectIssue), "GET")]
        ProMagic_Project_Issues_View = 67,

        [AchievementDetails("Detective", "You viewed the Payloads", new string[] { "Time to pull out your magnifying glass", "Following the data trail", "You can read between the lines now", "Payload patterns are second nature" })]
        [Attributes.AchievementAwardOn(typeof(EventManagerPayload), "GET")]
        AlertMagic_Payloads_View = 68,

        /// <summary>
        /// Both event manager system types have GET, POST and PATCH pairings but none for DELETE.
        /// The alert management type takes 69 to 71 and the incident management type takes 72 to
        /// 74, the last value in the enum.
        /// </summary>
        [AchievementDetails("Connector", "You viewed the Alert Management Systems", new string[] { "There's nothing quite like an AMS!", "Building bridges to external systems", "AMS systems are your speciality" })]
        [Attributes.AchievementAwardOn(typeof(EventManagerAlertManagementSystem), "GET")]
        AlertMagic_Ams_View = 69,

        [AchievementDetails("Liaison Officer", "You created an Alert Management System", new string[] { "A vital piece in the jigsaw", "Everything, everywhere, all at once" })]
        [Attributes.AchievementAwardOn(typeof(EventManagerAlertManagementSystem), "POST")]
        AlertMagic_Ams_Create = 70,

        [AchievementDetails("Diplomat", "You updated an Alert Management System", new string[] { "Refining your AMS integration", "The alerts might flow more smoothly...", "Your systems are perfectly synchronized" })]
        [Attributes.AchievementAwardOn(typeof(EventManagerAlertManagementSystem), "PATCH")]
        AlertMagic_Ams_Update = 71,

        [AchievementDetails("Orchestrator", "You viewed the Incident Management Systems", new string[] { "An IMS is for life", "Let's create those tickets!", "Is everything running smoothly?" })]
        [Attributes.AchievementAwardOn(typeof(EventManagerIncidentManagementSystem), "GET")]
        AlertMagic_Ims_View = 72,

        [AchievementDetails("Architect", "You created an Incident Management System", new string[] { "Building bridges", "Alerts can now become tickets" })]
        [Attributes.AchievementAwardOn(typeof(EventManagerIncidentManagementSystem), "POST")]
        AlertMagic_Ims_Create = 73,

        [AchievementDetails("Administrator", "You updated an Incident Management System", new string[] { "Fine-tuning your IMS", "Ticket creation should be flowing...", "Your incident systems are harmonized" })]
        [Attributes.AchievementAwardOn(typeof(EventManagerIncidentManagementSystem), "PATCH")]
        AlertMagic_Ims_Update = 74,
    }
}
